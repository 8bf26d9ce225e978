/*
 * Shows the swipe prompt for timeInput seconds, 0.8 by default, whenever a Player-tagged collider
 * enters the trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorNon : MonoBehaviour 
{
	public GameObject Swipe;
	public float xCord;
	public float yCord;
	public float timeInput = 0.8f;
	
	private int monkey;
	
	public IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			monkey = 1;
			Swipe.SetActive(true);
			// Each entry starts its own coroutine, so an earlier wait can hide the prompt during a
			// later one.
			yield return new WaitForSeconds (timeInput);
			Swipe.SetActive(false);
		}
	}
	
}
