/*
 * Main menu handlers: Start seeds the slider from the saved "musicVolume", MusicVolume writes
 * slider changes back, and the other methods toggle the Set panel, load scenes and reset saved
 * progress.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MainMenuButton : MonoBehaviour {

	bool isLoading = false;
	
	public GameObject loadingG;

	public float volume1;
	
	public GameObject Set;

	public Slider sfxSlider;
	public float volumeSFX = 1;
	
	/// <summary>
	/// An unset key reads as 1, so the slider starts at full volume.
	/// </summary>
	void Start () {
		volumeSFX = PlayerPrefs.GetFloat("musicVolume", 1);
		sfxSlider.value = volumeSFX;
	}
	
    /// <summary>
    /// Writes on every change; LevelComplete reads this key in Start as its effect volume, so a
    /// change takes effect in later level scenes.
    /// </summary>
    public void MusicVolume(float value) {
		volume1 = value;
		PlayerPrefs.SetFloat("musicVolume", volume1);
    }
	
	public void deactiveSet(){
		Set.SetActive(false);
	}

	public void ActivateScreen(){
		Set.SetActive(true);
	}
	
	/// <summary>
	/// isLoading makes Update keep the loading overlay active every frame while scene 0 loads.
	/// </summary>
	public  void  ClickTest (){
		isLoading = true;
		Application.LoadLevel(0);

	}
	
	/// <summary>
	/// Zeroes each per-level best score, the five achievement shown flags and all 140 star keys,
	/// the same keys LevelComplete reads, so totals, stars and achievements start over.
	/// </summary>
	public void ResetGame(){
	
		PlayerPrefs.SetInt ("level1", 0);
		PlayerPrefs.SetInt ("level2", 0);
		PlayerPrefs.SetInt ("level3", 0);
		PlayerPrefs.SetInt ("level4", 0);
		PlayerPrefs.SetInt ("level5", 0);
		PlayerPrefs.SetInt ("level6", 0);
		PlayerPrefs.SetInt ("level7", 0);
		PlayerPrefs.SetInt ("level8", 0);
		PlayerPrefs.SetInt ("level9", 0);
		PlayerPrefs.SetInt ("level10", 0);
		PlayerPrefs.SetInt ("level11", 0);
		PlayerPrefs.SetInt ("level12", 0);
		PlayerPrefs.SetInt ("level13", 0);
		PlayerPrefs.SetInt ("level14", 0);
		PlayerPrefs.SetInt ("level15", 0);
		PlayerPrefs.SetInt ("level16", 0);
		PlayerPrefs.SetInt ("level17", 0);
		PlayerPrefs.SetInt ("level18", 0);
		PlayerPrefs.SetInt ("level19", 0);
		PlayerPrefs.SetInt ("level20", 0);
		PlayerPrefs.SetInt ("level21", 0);
		PlayerPrefs.SetInt ("level22", 0);
		PlayerPrefs.SetInt ("level23", 0);
		PlayerPrefs.SetInt ("level24", 0);
		PlayerPrefs.SetInt ("level25", 0);
		PlayerPrefs.SetInt ("level26", 0);
		PlayerPrefs.SetInt ("level27", 0);
		PlayerPrefs.SetInt ("level28", 0); 
		
		PlayerPrefs.SetInt("NoviceShown",0);
		PlayerPrefs.SetInt("SurvivorShown",0);
		PlayerPrefs.SetInt("ChampionShown",0);
		PlayerPrefs.SetInt("MasterShown",0);
		PlayerPrefs.SetInt("LegendShown",0);
		
		for (int x = 0; x < 140; x++) {
				PlayerPrefs.SetInt("star"+x, 0);
		}

	}

	public  void  playClickSound (){
		GetComponent<AudioSource>().Play();
	}
	
	
	/// <summary>
	/// Loads scene index 33.
	/// </summary>
	public  void  credits (){
		Application.LoadLevel (33);
	}
	void  Update (){
		if (isLoading) {
				loadingG.SetActive(true);
		}

	}
}
