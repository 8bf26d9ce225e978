/*
 * Waits until any of the four signal rigidbodies becomes non-kinematic. Then, once only, it sets
 * the player's cameramover speed to addSpeed and plays expSound at the player's position at the
 * saved volume. It re-enables its deactivate component every frame the condition holds, which
 * switches the object off after its delay.
 */
using System;
using UnityEngine;

[Serializable]
public class getSpeed : MonoBehaviour
{
    public GameObject signal;
    public GameObject signal2;
    public GameObject signal3;
    public GameObject signal4;
    public int monkey;
    public GameObject player;
    private float volume;
    public AudioClip expSound;
    public int addSpeed;

    public virtual void Start()
    {
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void Update()
    {
        if (!signal.GetComponent<Rigidbody>().isKinematic || !signal2.GetComponent<Rigidbody>().isKinematic || !signal3.GetComponent<Rigidbody>().isKinematic || !signal4.GetComponent<Rigidbody>().isKinematic)
        {
            addSpeedtrigger();
            GetComponent<deactivate>().enabled = true;
        }
    }

    public virtual void addSpeedtrigger()
    {
        // Update calls this on every frame the condition holds, and monkey keeps the speed change
        // and sound to the first call.
        if (monkey == 0)
        {
            player.GetComponent<cameramover>().speed = addSpeed;
            AudioSource.PlayClipAtPoint(expSound, player.transform.position, volume);
            monkey = 1;
        }
    }
}
