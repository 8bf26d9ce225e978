/*
 * While hinder's rigidbody is non-kinematic, each frame slerps the player's rigidbody toward Euler
 * (xRo, y, z), sets the player's speed to addSpeed and enables this object's deactivate.
 */
using System;
using UnityEngine;

[Serializable]
public class cuttoTurn : MonoBehaviour
{
    public GameObject hinder;
    public GameObject player;
    public int addSpeed = 2;
    public float xRo = 15;
    public float y = 180f;
    public float z;
    public float smooth = 3f;

    public virtual void Update()
    {
        if (!hinder.GetComponent<Rigidbody>().isKinematic)
        {
            // With smooth 3 at 60 fps the factor is 0.05, so about 5% of the remaining turn is
            // covered per frame.
            player.transform.GetComponent<Rigidbody>().rotation = Quaternion.Slerp(player.transform.rotation, Quaternion.Euler(xRo, y, z), Time.deltaTime * smooth);
            player.GetComponent<cameramover>().speed = addSpeed;
            GetComponent<deactivate>().enabled = true;
        }
    }
}
