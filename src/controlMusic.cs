using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
//This script is located in the game and in Conprefab, this script use for volume Sound
// and Save the volume when reapearing
public class controlMusic : MonoBehaviour {
	public float volume1; // volume1 is use for the game and the ConPrefab
	/// <summary>
	/// Writes "stVolume", the key MusicSlider reads in Start, so either slider sets the value shown
	/// next time.
	/// </summary>
	public void MusicVolume (float value) {
		volume1 = value;
		//Here you save the variable, so that next time you can access it through the PlayerPref.GetFloat
		PlayerPrefs.SetFloat ("stVolume", volume1);
	}
	public void Main () 
	{

	}
}
