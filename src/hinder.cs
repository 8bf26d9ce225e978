/*
 * Blocks the player until ay is knocked free. While ay's rigidbody is kinematic, the player
 * entering this trigger has its cameramover speed set to 0. Once ay is non-kinematic, Update sets
 * the speed to addSpeed once and enables deactivate.
 */
using System;
using UnityEngine;

[Serializable]
public class hinder : MonoBehaviour
{
    public GameObject ay;
    public GameObject player;
    public int addSpeed;
    public int monkey;

    public virtual void Update()
    {
        if (!ay.GetComponent<Rigidbody>().isKinematic)
        {
            addSpeedtrigger();
            GetComponent<deactivate>().enabled = true;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Compares the entering object's collider with the player's own collider rather than a
        // tag, so only that player object is stopped.
        if (ay.GetComponent<Rigidbody>().isKinematic && other.GetComponent<Collider>() == player.GetComponent<Collider>()) player.GetComponent<cameramover>().speed = 0;
    }

    public virtual void addSpeedtrigger()
    {
        // monkey stops later frames from overwriting a speed that another script may have changed
        // since.
        if (monkey == 0)
        {
            player.GetComponent<cameramover>().speed = addSpeed;
            monkey = 1;
        }
    }
}
