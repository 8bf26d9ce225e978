/*
 * When a "ball" collider enters while the left button is held, this lever becomes a non-kinematic,
 * non-trigger, visible body. It gets an impulse of (0.1, 0.1, 0.1) times hitforce, and someDoor is
 * freed and given an impulse torque of (x, y, z) times hitforce. hitSound plays at the saved music
 * volume.
 */
using System;
using UnityEngine;

[Serializable]
public class leverTrigger : MonoBehaviour
{
    private float ch;
    public AudioClip hitSound;
    public GameObject someDoor;
    public int hitforce;
    public float volume;
    public float x;
    public float y;
    public float z;

    /// <summary>
    /// With hitforce 20, z -0.3 and x and y at 0, the lever gets an impulse of (2, 2, 2) and the
    /// door a torque of (0, 0, -6); values serialized in the inspector replace these.
    /// </summary>
    public leverTrigger()
    {
        hitforce = 20;
        z = - 0.3f;
    }

    public virtual void Start()
    {
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void Update()
    {
        // ch is 1 while the left button is held and 0 after release, so the lever reacts only to a
        // ball hit made with the button down.
        if (Input.GetMouseButton(0)) ch = 1;
        if (Input.GetMouseButtonUp(0)) ch = 0;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (ch == 1 && other.tag == "ball")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            gameObject.GetComponent<Collider>().isTrigger = false;
            gameObject.GetComponent<Renderer>().enabled = true;
            gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(0.1f, 0.1f, 0.1f) * hitforce, ForceMode.Impulse);
            someDoor.GetComponent<Rigidbody>().isKinematic = false;
            someDoor.GetComponent<Rigidbody>().AddTorque(new Vector3(x, y, z) * hitforce, ForceMode.Impulse);
            AudioSource.PlayClipAtPoint(hitSound, transform.position, volume);
        }
    }
}
