/*
 * Handles scene buttons. Update re-reads levelVar every frame, so RetryLevel loads the level name
 * saved most recently.
 */
using UnityEngine;

[System.Serializable]
public class GameOverScript : MonoBehaviour 
{
	public string Levelz;

	void Update () 
	{
		Levelz = PlayerPrefs.GetString ("levelVar");
	}

	public void RetryLevel()
	{
		Application.LoadLevel (Levelz);
	}

	public void MainMenu()
	{
		Application.LoadLevel ("StartMenu");
	}

	public void LevelMenu()
	{
		Application.LoadLevel ("LevelMenu");
	}
}
