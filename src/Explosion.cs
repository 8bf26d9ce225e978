/*
 * When a collider tagged ball enters this trigger while the left mouse button is held, shows the
 * explosion objects and plays two clips at the saved music volume. Update tracks the button state
 * in gch for OnTriggerEnter to check.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class Explosion : MonoBehaviour 
{
	private float gch;
	private float volume;
	public AudioClip boardSound;
	public AudioClip expSound;

	public GameObject Exp;
	public GameObject ExpPlayer;

	//checker
	public int monkey;

	void Start()
	{
		// Uses a volume of 1 when no musicVolume has been saved.
		volume = PlayerPrefs.GetFloat("musicVolume", 1);
	}

	void Update () 
	{
		if(Input.GetMouseButton(0))
		{
			gch=1;
		}
		if(Input.GetMouseButtonUp(0))
		{
			gch=0;
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if(gch==1 && other.tag=="ball")
		{
			Exp.SetActive(true);
			ExpPlayer.SetActive(true);
			
			// While monkey is 0, the 0.3 cut can happen, for example from 1.0 to 0.7. Setting
			// monkey to 1 then blocks any further cut.
			if(monkey==0 && GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume!=0)
			{
				GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume=
					GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume-0.3f;
				monkey=1;
			}

			AudioSource.PlayClipAtPoint (boardSound, transform.position, volume);
			AudioSource.PlayClipAtPoint (expSound, transform.position, volume);
			
		}
	}
}
