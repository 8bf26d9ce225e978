/*
 * Waits until the player has entered this trigger (bottom) and at least one lever hit has been
 * counted (leverslashed). From then on, every frame it moves someDoor along its local -z at 10
 * units per second, sets the player's cameramover up to move, and enables deactivate.
 */
using System;

[Serializable]
public class leverTriggerElevator : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    public int move;

    public int bottom;

    public int leverslashed;

    public float volume;

    public UnityEngine.GameObject someDoor;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "Player")
        {
            // Sets the player's cameramover speed to 0 as the player arrives.
            this.player.GetComponent<cameramover>().speed = 0;
            this.bottom = 1;
        }
    }

    public virtual void Update()
    {
        if (this.leverslashed >= 1 && this.bottom >= 1)
        {
            this.someDoor.transform.Translate(0, 0, UnityEngine.Time.deltaTime * - 10);
            this.player.GetComponent<cameramover>().up = this.move;
            this.GetComponent<deactivate>().enabled = true;
        }
    }
}
