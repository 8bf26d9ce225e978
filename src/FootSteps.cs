using UnityEngine;

public class FootSteps : MonoBehaviour {
	
	public AudioClip[] ConcreteSteps;
	public AudioClip[] WoodSteps;
	public AudioClip[] WaterSteps;
	public AudioClip[] CrawlSteps;
	public AudioClip[] Flooring;

	private bool isWalking;
	private CharacterController controller;
	public float volume;
	
	/// <summary>
	/// A default only; a value set in the Inspector replaces it.
	/// </summary>
	public FootSteps() {
		volume = 0.5f;
	}

	public void Awake () {
		//set values up
		controller = GetComponent<CharacterController>();
	}

	/// <summary>
	/// sqrMagnitude avoids a square root. 0.15 matches a speed of about 0.39 units per second.
	/// </summary>
	public void Update () {
		// Make a check so the player will only generate sound when the player is moving on the ground
		if (controller.velocity.sqrMagnitude > 0.15f)
		{
			isWalking = true;
		}
		else
		{
			isWalking = false;
		}
	}

	/// <summary>
	/// Runs on the InvokeRepeating schedule from Main and uses the isWalking value from the latest
	/// Update.
	/// </summary>
	public void Walking () {
		if (isWalking) {

			RaycastHit Hit = new RaycastHit();
			// We check what the tag is for the plane or prefab beneath the player if there is a hit then we call the sound
			if ( Physics.Raycast(transform.position, Vector3.down, out Hit)) {
				// The ray has no length limit. Hits on untagged surfaces play no sound.
				string tag = (Hit.collider.gameObject.tag);
				// because there is Plane = default Unity underneath our different floors we need to check the tag first
				// by casting the hit on the gameObject and we set sound PlayClipAtPoint specific sound _index,gameObject position,and the volume.

				if (tag == "Concrete") {
					// Random.Range with ints excludes the upper bound, so the index stays within
					// the array. Each array needs at least one clip for its tag.
					AudioSource.PlayClipAtPoint (ConcreteSteps [Random.Range (0, ConcreteSteps.Length)], gameObject.transform.position, volume);
				} else if (tag == "Water") {
					AudioSource.PlayClipAtPoint (WaterSteps [Random.Range (0, WaterSteps.Length)], gameObject.transform.position, volume);
				} else if (tag == "Flooring") {
					AudioSource.PlayClipAtPoint (Flooring [Random.Range (0, Flooring.Length)], gameObject.transform.position, volume);
				} else if (tag == "Wood") {
					AudioSource.PlayClipAtPoint (WoodSteps [Random.Range (0, WoodSteps.Length)], gameObject.transform.position, volume);
				}
				
				else if (tag == "Crawl") {
					AudioSource.PlayClipAtPoint (CrawlSteps [Random.Range (0, CrawlSteps.Length)], gameObject.transform.position, volume);
				}
				
			}
		}
	}
	
	/// <summary>
	/// First call after 1 second, then every 0.7 seconds. Each call to Main adds another repeating
	/// invoke.
	/// </summary>
	public void Main () {
		//We invoke the Walking methode and we play the sound a little later for the effect
		InvokeRepeating("Walking", 1f, 0.7f);
	}
}
