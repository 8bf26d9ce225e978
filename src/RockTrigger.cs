/*
 * Once the player enters, sets its speed and enables deactivate on this object. From then on, each
 * frame makes rock non-kinematic and pushes it along +z.
 */
using System;
using UnityEngine;

[Serializable]
public class RockTrigger : MonoBehaviour
{
    public int camerSpeed;
    public GameObject player;
    public GameObject rock;
    private int monkey;

    public virtual void Update()
    {
        if (monkey != 0)
        {
            rock.GetComponent<Rigidbody>().isKinematic = false;
            // The force of 50 is added again every Update and stops only when this object is
            // switched off.
            rock.GetComponent<Rigidbody>().AddForce(0, 0, 50);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            monkey = 1;
            col.GetComponent<cameramover>().speed = camerSpeed;
            GetComponent<deactivate>().enabled = true;
        }
    }
}
