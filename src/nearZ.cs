/*
 * Plays a sound at the target's position whenever it comes within range, at most once every delay
 * seconds. It also knocks this object loose with a random impulse when a ball hits it while the
 * mouse button is held.
 */
using UnityEngine;

[System.Serializable]
public class nearZ : MonoBehaviour 
{
	public Transform other;
	public int range;
	public AudioClip sound;
	public bool played;
	public int timing;
	public int delay = 10; // 10 seconds
	public float volume;

	// Use this for initialization
	void Start () 
	{
		played = false;
		timing = (int)Time.time;

		volume = PlayerPrefs.GetFloat("musicVolume", 1);	
		
		// A nonzero saved volume is raised by 0.2, so 1 becomes 1.2, while a muted setting stays
		// at 0.
		if(volume!=0)
			volume = volume+ 0.2f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Vector3.Distance(other.position, transform.position)<range && timing < Time.time)
		{    
			played = true;
			// Time is truncated to whole seconds, so at 12.7 s with delay 10, the next play is
			// allowed after 22 s.
			timing = (int)(Time.time+delay);
		}
		
		if (played) 
		{
			// this is the trick, turn loop off
			GetComponent<AudioSource>().loop = false;
			
			
			AudioSource.PlayClipAtPoint (sound, other.transform.position, volume);
			played = false;
		}

		if(Input.GetMouseButton(0))
		{
			gch=1;
		}
		if(Input.GetMouseButtonUp(0))
		{
			gch=0;
		}
	}

	float gch;

	void OnTriggerEnter (Collider other)
	{
		// Inside this method, other is the colliding collider, not the Transform field.
		if(gch==1 && other.tag=="ball")
		{
			gameObject.GetComponent<Rigidbody>().isKinematic=false;
			gameObject.GetComponent<Collider>().isTrigger=false;
			
			gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(-LevelComplete.xForce,LevelComplete.xForce), 
			                                              Random.Range (-LevelComplete.yForce, LevelComplete.yForce),
			                                              Random.Range (-LevelComplete.zForce, LevelComplete.zForce), 
			                                              ForceMode.Impulse);
		}
	}
}
