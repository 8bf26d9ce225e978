/*
 * Turns a hidden trigger piece into a visible physics body when a ball-tagged collider enters it
 * while the left mouse button is held. The piece stops being kinematic, gets a fixed diagonal
 * impulse and plays its clip at its own position. It also adds one to leverslashed on the lever
 * object's leverTriggerElevator.
 */
using System;

[Serializable]
public class leverTriggerElMove : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 1 while the left mouse button is down and 0 after release; Update keeps it current so that
    /// OnTriggerEnter can test it.
    /// </summary>
    private float ch;

    public int hitforce;

    public UnityEngine.GameObject lever;

    public UnityEngine.AudioClip clip;

    public float volume;

    public leverTriggerElMove()
    {
        this.hitforce = 20;
    }

    public virtual void Start()
    {
        // Uses the saved musicVolume setting, or 1 when none is stored.
        this.volume = UnityEngine.PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButton(0))
        {
            this.ch = 1;
        }
        if (UnityEngine.Input.GetMouseButtonUp(0))
        {
            this.ch = 0;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (this.ch == 1 && other.tag == "ball")
        {
            this.gameObject.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
            this.gameObject.GetComponent<UnityEngine.Collider>().isTrigger = false;
            this.gameObject.GetComponent<UnityEngine.Renderer>().enabled = true;
            // The impulse is (0.1, 0.1, 0.1) times hitforce, so the default of 20 gives (2, 2, 2).
            this.gameObject.GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(0.1f, 0.1f, 0.1f) * this.hitforce, UnityEngine.ForceMode.Impulse);
            UnityEngine.AudioSource.PlayClipAtPoint(this.clip, this.transform.position, this.volume);
            this.lever.GetComponent<leverTriggerElevator>().leverslashed++;
        }
    }
}
