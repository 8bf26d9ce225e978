/*
 * Shows a swipe prompt and sets the player's cameramover speed on trigger entry, then sets
 * speedcrate speed, hides the prompt and enables deactivate once either cut object turns physical.
 */
using UnityEngine;

[System.Serializable]
public class tutor : MonoBehaviour 
{
	public GameObject Swipe;
	private int monkey;
	public int speedcrate;
	public int camerSpeed;
	public GameObject objectCut;
	public GameObject objectCut2;
	public GameObject player;
	public AudioClip expSound;
	private float volume;
	private int soundPlayed;
	
	
	public void Start ()
	{
		// Falls back to full volume, 1, when no musicVolume preference is saved.
		volume = PlayerPrefs.GetFloat("musicVolume",1f);
	}
	
	
	public void OnTriggerEnter(Collider col)
	{
		
		if (col.tag == "Player")
		{
			monkey = 1;
			Swipe.SetActive(true);
			// soundPlayed limits the clip to one play per component, even on repeated entries.
			if(soundPlayed==0)
			{
				AudioSource.PlayClipAtPoint (expSound, transform.position , volume);
				soundPlayed = 1;
			}
			
			col.GetComponent<cameramover>().speed = camerSpeed;
		}
		
		
	}
	
	
	public void Update()
	{
		// This runs every frame, so all three actions repeat each frame while the condition holds.
		if( objectCut.GetComponent<Rigidbody>().isKinematic==false || objectCut.GetComponent<Collider>().isTrigger==false
			|| objectCut2.GetComponent<Rigidbody>().isKinematic==false || objectCut2.GetComponent<Collider>().isTrigger==false)
		{
			player.GetComponent<cameramover>().speed = speedcrate;
			Swipe.SetActive(false);
			GetComponent<deactivate>().enabled = true;
		}
			
	}
	
}
