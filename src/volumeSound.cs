using UnityEngine;
using UnityEngine.UI;

// Music Slider only use for the ConPrefab in game scene
// Sound sliders in the options is different.
[RequireComponent (typeof(AudioSource))]
public class volumeSound : MonoBehaviour {
	public float volume; // This script is use for MusicLoop (AudioSource)
	
	// Use this for initialization
	void Start () {
		volume = PlayerPrefs.GetFloat ("musicVolume", -1);
		// A missing key leaves the source's own volume unchanged and a saved 0 mutes it. Example: a
		// saved 0.5 plays at 0.7.
		if (volume >= 0)
			GetComponent<AudioSource>().volume = volume > 0 ? volume + 0.2f : 0; // We add 0.2 to normalise other sounds.
	}
	
	public void Main () 
	{
		
	}
}
