/*
 * When the player enters this trigger, it pushes them once with an impulse of (x, y, z) and shows
 * blood after one second. It then shows a banner outside level 4 and loads GameOver a second
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeathEffect : MonoBehaviour 
{
	public static int alphaDeath;

	public GameObject RawBlood;
	
	public int x=0;
	public int y=0;
	public int z=20;

	private int monkey;

	IEnumerator OnTriggerEnter(Collider col)
	{
		if(col.tag=="Player")
		{
			if(monkey==0)
			{
				col.GetComponent<Rigidbody>().AddForce(x,y,z, ForceMode.Impulse);
				// Stops later entries from pushing the player again.
				monkey=1;
			}

			yield return new WaitForSeconds (1);
			RawBlood.SetActive(true);

			alphaDeath=1;

			StartCoroutine(Died());
		}
	}

	IEnumerator Died()
	{
		if (alphaDeath > 0) {

			if (Application.loadedLevel != 4)
				GameObject.FindGameObjectWithTag ("interstitial").GetComponent<testGPGMenu>().bannerAction ();

			yield return new WaitForSeconds (1);

			alphaDeath = 0;
			PlayerPrefs.SetString ("levelVar", Application.loadedLevelName);
			Application.LoadLevel ("GameOver");
		}
	}
}
