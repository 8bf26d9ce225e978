/*
 * When the player touches this object while its head is still a kinematic trigger, it disarms and
 * halts the player, pushes them back briefly, and plays the kill sound and animation. After a
 * delay it shows blood and loads the GameOver scene. OnTriggerEnter starts the sequence, Update
 * applies the push, and Died changes the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Damage : MonoBehaviour 
{
	public GameObject RawBlood;
	public GameObject head;
	public GameObject player;

	/// <summary>
	/// This value is shared by every instance. Any hit raises it above zero so Died proceeds, and
	/// Died resets it to 0.
	/// </summary>
	public static int alphaDeath;

	public int mover;
	public float timer;

	public float volume;

	public int monkey;

    void Start () 
    {
        player = GameObject.FindWithTag("Player");

		volume = PlayerPrefs.GetFloat("musicVolume", 1);
		GetComponent<AudioSource>().volume = volume;
    }

	IEnumerator OnTriggerEnter(Collider col)
	{
		if(col.tag=="Player" && head.GetComponent<Rigidbody>().isKinematic==true 
		   && head.GetComponent<Collider>().isTrigger==true)
		{
			Destroy(col.GetComponent<Sword>());
			col.GetComponent<cameramover>().speed=0;

			if(monkey==0 && GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume!=0)
				GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume=
					GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume-0.2f;

			// Update counts timer only once mover is nonzero. The player then moves back at 1 unit
			// per second until timer reaches 0.3, which is about 0.3 units.
			mover=-1;
			Destroy(GetComponent("MovementStateMachine4"));
			GetComponent<AudioSource>().Play();
            GetComponent<Animation>().Play("Kill");

			alphaDeath++;

			StartCoroutine(Died());
			
			yield return new WaitForSeconds (1);	

			RawBlood.SetActive(true);

		}
	}

    void Update()
    {
		if(mover!=0)
		timer=timer + Time.deltaTime;			

		if(timer<0.3f)
        player.transform.Translate(0, 0, Time.deltaTime * mover);
    }

	IEnumerator Died()
	{
		if (alphaDeath > 0) {

			if (Application.loadedLevel != 4)
				GameObject.FindGameObjectWithTag ("interstitial").GetComponent<testGPGMenu>().bannerAction ();

			yield return new WaitForSeconds (2);

			alphaDeath = 0;

			// Stores the current scene name under levelVar before switching to GameOver.
			PlayerPrefs.SetString ("levelVar", Application.loadedLevelName);
			Application.LoadLevel ("GameOver");
		}
	}
}
