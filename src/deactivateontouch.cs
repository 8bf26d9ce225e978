/*
 * Hides this object when a collider tagged "ball" enters its trigger while the left mouse button
 * is held.
 */
using System;
using UnityEngine;

[Serializable]
public class deactivateontouch : MonoBehaviour
{
    /// <summary>
    /// Set to 1 while the button is down and 0 on release; it starts at 0.
    /// </summary>
    private float ch;

    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) ch = 1;
        if (Input.GetMouseButtonUp(0)) ch = 0;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Vanishes only when cut during an active swipe.
        if (ch == 1 && other.tag == "ball") gameObject.SetActive(false);
    }
}
