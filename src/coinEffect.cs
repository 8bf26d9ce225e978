/*
 * Once any of the four signal rigidbodies stops being kinematic, lifts this object each frame and
 * hides it when it reaches height.
 */
using System;
using UnityEngine;

[Serializable]
public class coinEffect : MonoBehaviour
{
    public GameObject signal;
    public GameObject signal2;
    public GameObject signal3;
    public GameObject signal4;
    public int height;

    public virtual void Update()
    {
        // Lerping 10% of the way to a point 1 unit above gives a rise of 0.1 units per frame, so
        // the rise depends on frame rate, not time.
        if (!signal.GetComponent<Rigidbody>().isKinematic || !signal2.GetComponent<Rigidbody>().isKinematic || !signal3.GetComponent<Rigidbody>().isKinematic || !signal4.GetComponent<Rigidbody>().isKinematic) gameObject.transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), 0.1f);
        // This check runs whatever the signals are, so an object already at or above height is
        // hidden on its first frame.
        if (!(gameObject.transform.position.y < height)) gameObject.SetActive(false);
    }
}
