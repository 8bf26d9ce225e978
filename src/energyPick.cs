/*
 * When the player enters, plays pickupSound, adds 40 points, switches torch on and destroys this
 * pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class energyPick : MonoBehaviour
{
    public AudioClip pickupSound;
    public Transform player;
    public GameObject torch;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(pickupSound, transform.position);
            playerMenu.myScore += 40;
            // Destroy takes effect at the end of the frame, so the torch line below still runs.
            Destroy(gameObject);
            torch.SetActive(true);
        }
    }
}
