/*
 * Button handlers. ClickTest loads scene index 0 and sets a flag, so that every later Update shows
 * the loadingG object. The other three handlers each open a fixed web address in the browser.
 */
using System;

[Serializable]
public class menuButtoncode : UnityEngine.MonoBehaviour
{
    private bool isLoading;

    public UnityEngine.GameObject loadingG;

    public virtual void ClickTest()
    {
        this.isLoading = true;
        UnityEngine.Application.LoadLevel(0);
    }

    public virtual void Update()
    {
        if (this.isLoading)
        {
            this.loadingG.SetActive(true);
        }
    }

    public virtual void draviVex()
    {
        UnityEngine.Application.OpenURL("https://studio.example/");
    }

    public virtual void privacy()
    {
        UnityEngine.Application.OpenURL("http://studio.example/privacy-policy/");
    }

    public virtual void terms()
    {
        UnityEngine.Application.OpenURL("http://studio.example/terms-of-service/");
    }
}
