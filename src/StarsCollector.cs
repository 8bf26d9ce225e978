using UnityEngine;

public class StarsCollector : MonoBehaviour {

	/////////////////////////////////////////////////
	// Level ONE Scripts                        //////
	/////////////////////////////////////////////////

	// This script is used for stars or gold coins invisible collider 

	void OnTriggerEnter (Collider other){ //Use this Oncollider to Auto Save the Stars when the player collect them
		// Every entry by a "Player"-tagged collider writes the same 1, so repeated entries change
		// nothing.
		if (other.gameObject.tag == "Player") {
			//Stars one (1) level One (1) is unlocked
			PlayerPrefs.SetInt ("StarsLevel1", 1);
		}
	}

	public void Main () 
	{
	}
}
