/*
 * Plays expSound when the player enters. Once an Enemy has entered, it knocks Door upward with a
 * hitForce impulse on that and every later trigger entry.
 */
using System;
using UnityEngine;

[Serializable]
public class ThingTrigger : MonoBehaviour
{
    public GameObject Door;
    public int hitForce = 40;
    public int monkey;
    public AudioClip expSound;
    public float volume;

    public virtual void Start()
    {
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy") monkey = 1;
        if (col.tag == "Player") AudioSource.PlayClipAtPoint(expSound, transform.position, volume);
        // monkey is never cleared, so after the first Enemy any entering collider repeats the
        // impulse, and the first Enemy pushes at once since the flag is set above.
        if (monkey == 1) Door.GetComponent<Rigidbody>().AddForce(0, hitForce, 0, ForceMode.Impulse);
    }
}
