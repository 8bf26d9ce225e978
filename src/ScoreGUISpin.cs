/*
 * Each frame shows text, " +" and counter on the attached GUIText, for example "Nice Spin +10". On
 * its first Update only, it also plays expSound at its position at the saved music volume.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreGUISpin : MonoBehaviour
{
    public int counter;
    public String text = "Nice Spin";
    private float volume;
    private int soundPlayed;
    public AudioClip expSound;

    public virtual void Start()
    {
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = text + " +" + counter;
        // soundPlayed starts at 0 and is set to 1 right after playing, so the sound is not
        // repeated on later frames.
        if (soundPlayed == 0)
        {
            AudioSource.PlayClipAtPoint(expSound, transform.position, volume);
            soundPlayed = 1;
        }
    }
}
