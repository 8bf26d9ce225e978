/*
 * Every frame, shows the saved "level" plus levelNumber score (default 5) on this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelScore : MonoBehaviour {

	public int levelNumber;
	public levelScore () {
		levelNumber = 5;
	}

	public void Update () 
	{
		GetComponent<Text> ().text = "Score: " + PlayerPrefs.GetInt("level" + levelNumber);
	}

	public void Main () 
	{
	}
}
