/*
 * Once fourThings' Rigidbody stops being kinematic, adds theScore (default 30) to
 * playerMenu.myScore and deactivates this object, which stops further Updates.
 */
using UnityEngine;

public class p : MonoBehaviour {

	float ch;
	public int levelNumber;
	public int theScore;
	public GameObject fourThings;
	
	public p () {
		levelNumber = 3;
		theScore = 30;
	}

	public void Update () 
	{
		getScore();
	}

	public void getScore() 
	{
		if (fourThings.GetComponent<Rigidbody>().isKinematic == false) {
			playerMenu.myScore = playerMenu.myScore + theScore;
			gameObject.SetActive(false);
		}
	}

	public void Main () 
	{

	}

}
