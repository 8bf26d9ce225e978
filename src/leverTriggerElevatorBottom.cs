/*
 * When the player enters this trigger, it zeroes the up value on the player's cameramover and sets
 * that component's speed to speedOfExit, which is 3 by default.
 */
using System;

[Serializable]
public class leverTriggerElevatorBottom : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    public int bottom;

    public int speedOfExit;

    public leverTriggerElevatorBottom()
    {
        this.speedOfExit = 3;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "Player")
        {
            this.player.GetComponent<cameramover>().up = 0;
            this.player.GetComponent<cameramover>().speed = this.speedOfExit;
        }
    }
}
