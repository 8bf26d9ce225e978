/*
 * Switches this object off one second after its renderer is seen by any camera.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class headlessForSecond : MonoBehaviour
{
    public virtual void Update()
    {
        // A new coroutine starts every frame. Each one that finds the renderer visible waits a
        // second and deactivates the object, and deactivation stops all of them.
        StartCoroutine(Headless());
    }

    public virtual IEnumerator Headless()
    {
        if (gameObject.GetComponent<Renderer>().isVisible)
        {
            yield return new WaitForSeconds(1);
            gameObject.SetActive(false);
        }
    }
}
