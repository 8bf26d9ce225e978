/*
 * When the player enters, sets its cameramover speed to camerSpeed and enables this object's
 * deactivate. From then on, each frame turns the player's rigidbody toward the Euler angles (xRo,
 * y, z).
 */
using System;
using UnityEngine;

[Serializable]
public class DownTrigger : MonoBehaviour
{
    public float xRo = 15;
    public float y = 180f;
    public float z;
    public int camerSpeed;
    public float smooth = 3f;
    public GameObject player;
    private int monkey;

    public virtual void Update()
    {
        // The lerp factor is deltaTime * 30, so at 60 fps it is 0.5 and half the remaining turn is
        // covered each frame.
        if (monkey != 0) player.transform.GetComponent<Rigidbody>().rotation = Quaternion.Lerp(player.transform.rotation, Quaternion.Euler(xRo, y, z), Time.deltaTime * 30);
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
