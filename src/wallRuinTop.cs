/*
 * Breaks a top board piece loose when a ball-tagged collider enters its trigger while the left
 * mouse button is held. The piece becomes a solid, non-kinematic physics body and gets a random
 * impulse limited per axis by LevelComplete's forces. The first such hit also adds 5 points and
 * spawns a GUIScore copy, and every hit plays boardSound.
 */
using System;
using Random = UnityEngine.Random;

[Serializable]
public class wallRuinTop : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set to 1 while the left mouse button is held and to 0 on release; OnTriggerEnter requires 1.
    /// </summary>
    private float ch;

    public UnityEngine.AudioClip boardSound;

    /// <summary>
    /// Read on each hit to check whether the lower board is still kinematic.
    /// </summary>
    public UnityEngine.GameObject boardBottom;

    public UnityEngine.GUIText GUIScore;

    /// <summary>
    /// Set true in Start and cleared on the first hit, so each piece adds its 5 points only once.
    /// </summary>
    public bool monkey;

    public float volume;

    public virtual void Start()
    {
        this.monkey = true;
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
            // Impulse components fall between minus and plus each force, as with the lower boards.
            this.gameObject.GetComponent<UnityEngine.Rigidbody>().AddForce(Random.Range(-LevelComplete.xForce, LevelComplete.xForce), Random.Range(-LevelComplete.yForce, LevelComplete.yForce), Random.Range(-LevelComplete.zForce, LevelComplete.zForce), UnityEngine.ForceMode.Impulse);
            if (this.monkey)
            {
                this.monkey = false;
                playerMenu.myScore += 5;
                // Places the score text at this piece's viewport position, which is 0 to 1 across
                // the screen while the piece is in view.
                UnityEngine.Object.Instantiate(this.GUIScore, UnityEngine.Camera.main.WorldToViewportPoint(this.gameObject.transform.position), UnityEngine.Quaternion.identity);
            }
            if (!this.boardBottom.GetComponent<UnityEngine.Rigidbody>().isKinematic)
            {
                this.gameObject.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
                this.gameObject.GetComponent<UnityEngine.Collider>().isTrigger = false;
            }
            // Plays on every qualifying entry, not only the first, at the saved musicVolume.
            UnityEngine.AudioSource.PlayClipAtPoint(this.boardSound, this.transform.position, this.volume);
        }
    }
}
