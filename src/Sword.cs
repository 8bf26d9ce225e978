/*
 * While the left button is held, casts rays from the main camera along the mouse direction for up
 * to 10 units. For each hit on a "screen"-tagged collider, ball is moved to the hit point.
 */
using System;
using UnityEngine;

[Serializable]
public class Sword : MonoBehaviour
{
    public GameObject ball;
    private RaycastHit[] hits;
    public RaycastHit hit;
    private Ray ray;
    private float check;

    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) POS();
    }

    public virtual void POS()
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll does not sort its hits, so if several "screen" colliders are hit, the ball
        // ends at whichever comes last in the array.
        hits = Physics.RaycastAll(Camera.main.transform.position, ray.direction, 10);
        foreach (RaycastHit current in hits)
        {
            hit = current;
            if (hit.collider.tag == "screen") ball.transform.position = hit.point;
        }
    }
}
