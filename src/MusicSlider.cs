using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MusicSlider : MonoBehaviour {

	public float volume2;
	public float volumeSoundtrack;
	public Slider musicSlider;
	// Use this for initialization
	void Start () {
		//This is the volume for the Soundtrack in Options
		volumeSoundtrack = PlayerPrefs.GetFloat ("stVolume");
		// GetFloat returns 0 for a missing key, so on a first run the slider starts at zero.
		musicSlider.value = volumeSoundtrack;
	}
	//src Slider
	public void SoundtrackVolume (float value) {
		// Uses the same "stVolume" key as controlMusic, so both sliders share one saved value.
		volume2 = value;
		//Here you save the variable, so that next time you can access it through the PlayerPref.GetFloat
		PlayerPrefs.SetFloat ("stVolume", volume2);
	}
	public void Main() {
	}
}
