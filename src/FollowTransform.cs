/*
 * Each frame, copies the target's world position onto this object, and also its forward direction
 * when faceForward is set.
 */
using System;

[Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform targetTransform;

    public bool faceForward;

    private UnityEngine.Transform thisTransform;

    public virtual void Start()
    {
        this.thisTransform = this.transform;
    }

    public virtual void Update()
    {
        // targetTransform must be assigned before the first Update, because it is read every
        // frame.
        this.thisTransform.position = this.targetTransform.position;
        if (this.faceForward)
        {
            this.thisTransform.forward = this.targetTransform.forward;
        }
    }
}
