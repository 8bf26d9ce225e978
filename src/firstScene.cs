using UnityEngine;
//This Script is for FirstScene Button

public class firstScene : MonoBehaviour {
	public GameObject loadingG;
	/// <summary>
	/// Evaluated once when the component is created. When it is true, quitButton does nothing.
	/// </summary>
	public bool isWebPlayer = (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer);
	//This script used for the buttons and Webpage
	public void twitter () {
		Application.OpenURL("https://twitter.com/example_studio");
	}

	public void Facebook () {
		Application.OpenURL("https://www.facebook.com/example.studio");
	}

	public void buyGame () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	//awake preload game shaders
	//Preload our shaders to avoid pause in the game
	void Awake() {
		// This moves the cost of first shader use to scene start, before any button can be
		// pressed.
		Shader.WarmupAllShaders();
	}

	public void playClickSound () {
		// Needs an AudioSource on this object. GetComponent returns null without one.
		GetComponent<AudioSource>().Play ();
	}

	public void playButton () {
		loadingG.SetActive(true);
		Application.LoadLevel (1);
	}

	public void quitButton () {
		if (!isWebPlayer)
		Application.Quit ();
	}

	public void OptionsButton () {
		loadingG.SetActive(true);
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel (3);
	}

	public void HowtoPlay () {
		loadingG.SetActive(true);
		GetComponent<AudioSource>().Play ();
		// Loads by scene name, where the other buttons use build indices 1 and 3. A scene named
		// "HowtoPlay" must be in the build.
		Application.LoadLevel ("HowtoPlay");
	}
	public void Main()
	{
	}
}
