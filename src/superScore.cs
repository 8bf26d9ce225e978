/*
 * Awards 95 points once, when this object has turned 180 degrees either way about x or z since
 * Start, and then removes the object. Start records the starting angles, and each Update adds that
 * frame's change into turned. When a limit is crossed, the score is added, a GUIScore copy is
 * spawned at the object's viewport position, and endObject destroys the object two seconds later.
 */
using System;
using System.Collections;

[Serializable]
public class superScore : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// True until the award is given; clearing it stops the 95 points being added on every frame
    /// after the limit is passed.
    /// </summary>
    private bool monkey;

    public UnityEngine.GUIText GUIScore;

    private int spin;

    public int oriSpinX;

    public int oriSpinZ;

    public int resultSpinX;

    public int resultSpinZ;

    private UnityEngine.Vector3 lastAngles;

    private UnityEngine.Vector3 turned;

    public superScore()
    {
        this.spin = 180;
    }

    public virtual void Start()
    {
        this.monkey = true;
        this.oriSpinX = (int)this.transform.rotation.eulerAngles.x;
        this.oriSpinZ = (int)this.transform.rotation.eulerAngles.z;
        // For a starting x of 30 degrees, resultSpinX is 210.
        this.resultSpinX = this.oriSpinX + this.spin;
        this.resultSpinZ = this.oriSpinZ + this.spin;
        // Seeds lastAngles so that the first Update measures change from the starting pose rather
        // than from zero.
        this.lastAngles = this.transform.rotation.eulerAngles;
    }

    public virtual void Update()
    {
        // eulerAngles reads back in 0 to 360, so the turn since Start is summed frame by frame: a small
        // backward tilt counts as -1, not 359. This returns while both x and z have turned less than 180.
        UnityEngine.Vector3 angles = this.transform.rotation.eulerAngles;
        this.turned.x += UnityEngine.Mathf.DeltaAngle(this.lastAngles.x, angles.x);
        this.turned.z += UnityEngine.Mathf.DeltaAngle(this.lastAngles.z, angles.z);
        this.lastAngles = angles;
        if (!(this.turned.x >= this.spin))
        {
            if (!(this.turned.x < -this.spin))
            {
                if (!(this.turned.z >= this.spin))
                {
                    if (this.turned.z >= -this.spin)
                    {
                        return;
                    }
                }
            }
        }
        // This is reached every frame once a limit is crossed, so the flag limits the award to
        // one.
        if (this.monkey)
        {
            this.monkey = false;
            playerMenu.myScore += 95;
            // WorldToViewportPoint gives coordinates from 0 to 1 across the visible screen, which
            // is where the GUIText copy is placed.
            UnityEngine.Object.Instantiate(this.GUIScore, UnityEngine.Camera.main.WorldToViewportPoint(this.gameObject.transform.position), UnityEngine.Quaternion.identity);
            this.StartCoroutine(this.endObject());
        }
    }

    public virtual IEnumerator endObject()
    {
        // WaitForSeconds counts scaled time, so while timeScale is 0 the destroy is held back.
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
