/*
 * Plays triggerSound at this position at volume 1 whenever a Player-tagged collider enters,
 * without the saved music volume.
 */
using System;
using UnityEngine;

[Serializable]
public class playSound : MonoBehaviour
{
    public AudioClip triggerSound;

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player") AudioSource.PlayClipAtPoint(triggerSound, transform.position, 1);
    }
}
