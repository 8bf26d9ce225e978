/*
 * Draws a start menu with immediate-mode GUI every frame: a background label, Play and
 * Achievements buttons that load build scenes 1 and 2, and a Quit button hidden on web-player
 * builds. Main assigns the backdrop texture to the background style, so it must run before the
 * background can show the image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMenuGUI : MonoBehaviour {
	public GUISkin gSkin;
	public Texture2D backDrop;
	public GUIStyle backgroundStyle = new GUIStyle();
	public GameObject loadingG;
	public bool isWebPlayer = (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer);
	private bool isLoading;
	
	void OnGUI () 
	{
		// Draw the Skin before all the stuff
		if (gSkin)
			GUI.skin = gSkin;
		else
			Debug.Log ("StartMenuGUI: GUI Skin Object Missing!");
		
		// Draw Background
		GUI.Label (new Rect((Screen.width - Screen.height*2) * 0.75f, 0, Screen.height*2, Screen.height), "", backgroundStyle);

		//Play
		if(GUI.Button (new Rect (Screen.width / 2 -120, Screen.height/3, 200,70), "Play")) 
		{
			// Stays true once set, so the loading object is shown on every later OnGUI until the
			// scene changes.
			isLoading = true;
			Application.LoadLevel (1);}
			
		//Achievements
		if (GUI.Button (new Rect (Screen.width / 2 -120, Screen.height/3 + 90, 200, 70), "Achievements")) 
		{
			isLoading = true;
			Application.LoadLevel (2);}

		//Quit
		if (!isWebPlayer)
		{
			if(GUI.Button (new Rect (Screen.width / 2 - 120, Screen.height/3 + 180, 200, 70), "Quit")) 
			{
				Application.Quit();}
		}

		if (isLoading)
			loadingG.SetActive(true);
	}
	// Use this for initialization
	public void Main ()
	{
		// Init Background
		backgroundStyle.normal.background = backDrop;
	}
}
