using UnityEngine;
using UnityEngine.UI;

public class MusicVolume : MonoBehaviour {

	public Slider musicSlider;
	public float volume;

	/// <summary>
	/// A default only; Start replaces it with the saved value.
	/// </summary>
	public MusicVolume() {
		volume = 0.75f;
	}

	// Use this for initialization
	void Start () {
		//Slider position points to the Float in playerprefs.
		volume = PlayerPrefs.GetFloat ("trackVolume", 0.75f); // We get the initial value so our tune is on and the Slider position.
		// On a first run the missing key gives 0.75, so the track is audible.
		GetComponent<AudioSource>().volume = volume;
		musicSlider.value = volume;
	}

	public void trackVolume () { // when we set the value we save the value = float and we set the slider position to the playerprefs value.
		// Saves the AudioSource volume, not the slider value, then moves the slider to match.
		PlayerPrefs.SetFloat("trackVolume", GetComponent<AudioSource>().volume);
		musicSlider.value = PlayerPrefs.GetFloat ("trackVolume");
	}

	public void Main () {
	}
}
