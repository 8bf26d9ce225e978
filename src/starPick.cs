/*
 * On start, clears this star's slot in LevelComplete.tempStar. Once any of the four signal
 * rigidbodies is non-kinematic, it awards the star: it shows floating text, plays clip, sets the
 * slot to 1, adds 273 points and one star, and switches the object off.
 */
using System;
using UnityEngine;

[Serializable]
public class starPick : MonoBehaviour
{
    private float ch;
    public AudioClip clip;
    public int starNumber;
    public GUIText GUIScore;
    public GameObject signal;
    public GameObject signal2;
    public GameObject signal3;
    public GameObject signal4;
    public GameObject barrel;
    public float volume;

    public virtual void Start()
    {
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
        // starNumber must be a valid index into tempStar, and resetting it here means a star
        // counts as collected only after this object has collected it.
        LevelComplete.tempStar[starNumber] = 0;
    }

    public virtual void Update()
    {
        if (!signal.GetComponent<Rigidbody>().isKinematic || !signal2.GetComponent<Rigidbody>().isKinematic || !signal3.GetComponent<Rigidbody>().isKinematic || !signal4.GetComponent<Rigidbody>().isKinematic)
        {
            Instantiate(GUIScore, Camera.main.WorldToViewportPoint(gameObject.transform.position), Quaternion.identity);
            AudioSource.PlayClipAtPoint(clip, transform.position, volume);
            LevelComplete.tempStar[starNumber] = 1;
            playerMenu.myScore += 273;
            playerMenu.myStars++;
            // Deactivating stops further Update calls, so the points and star are added once even
            // though the signal condition stays true.
            gameObject.SetActive(false);
        }
    }
}
