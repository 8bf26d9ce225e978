/*
 * Lets a board piece break loose when a ball-tagged collider enters its trigger while the left
 * mouse button is held. The piece becomes a solid, non-kinematic physics body, gets a random
 * impulse limited per axis by LevelComplete's xForce, yForce and zForce, and plays boardSound at
 * its position.
 */
using System;
using Random = UnityEngine.Random;

[Serializable]
public class wallRuin : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set to 1 while the left mouse button is held and to 0 on release, so only hits during a
    /// press count.
    /// </summary>
    private float ch;

    public UnityEngine.AudioClip boardSound;

    public float volume;

    public virtual void Start()
    {
        // Uses the saved musicVolume setting, or 1 when none is stored, as the sound volume.
        this.volume = UnityEngine.PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButton(0))
        {
            this.ch = 1;
        }
        if (UnityEngine.Input.GetMouseButtonUp(0))
        {
            this.ch = 0;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (this.ch == 1 && other.tag == "ball")
        {
            this.gameObject.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
            this.gameObject.GetComponent<UnityEngine.Collider>().isTrigger = false;
            // Each axis is drawn separately between minus and plus its force, so an xForce of 5
            // gives an x impulse between -5 and 5.
            this.gameObject.GetComponent<UnityEngine.Rigidbody>().AddForce(Random.Range(-LevelComplete.xForce, LevelComplete.xForce), Random.Range(-LevelComplete.yForce, LevelComplete.yForce), Random.Range(-LevelComplete.zForce, LevelComplete.zForce), UnityEngine.ForceMode.Impulse);
            UnityEngine.AudioSource.PlayClipAtPoint(this.boardSound, this.transform.position, this.volume);
        }
    }
}
