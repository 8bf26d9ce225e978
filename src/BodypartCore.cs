/*
 * Breaks a body part loose when a "ball" collider enters it while the left mouse button is held.
 * Update tracks the button in a flag, and OnTriggerEnter checks that flag and the tag. It then
 * removes the controller and the named movement and animation components from complete and turns
 * head, this part and complete into free physics bodies. Finally it flings this part, cuts its
 * material slot on body, shows blood and plays sounds.
 */
using UnityEngine;

[System.Serializable]
public class BodypartCore : MonoBehaviour
{
    /// <summary>
    /// Holds 1 while the left button is held and 0 after release; OnTriggerEnter acts only when it
    /// is 1.
    /// </summary>
    private float ch;
    public GameObject bloodPrefab;
    public GameObject body;
    public GameObject complete;
    public Material[] materials;
    public GameObject head;
    public int mNumber;
    public bool monkey;
    public GUIText GUIScore;
    public AudioClip clip;
    public float volume;

    public virtual void Start()
    {
        monkey = true;
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
        GetComponent<AudioSource>().volume = volume;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButton(0)) ch = 1;
        if (Input.GetMouseButtonUp(0)) ch = 0;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (ch == 1 && other.tag == "ball")
        {
            Destroy(complete.GetComponent<CharacterController>());
            Destroy(complete.GetComponent("MovementStateMachine4"));
            head.GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<AudioSource>().Play();
            AudioSource.PlayClipAtPoint(clip, transform.position, volume);
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            // Each axis gets its own random impulse between minus and plus its LevelComplete
            // force.
            gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(- LevelComplete.xForce, LevelComplete.xForce), Random.Range(- LevelComplete.yForce, LevelComplete.yForce), Random.Range(- LevelComplete.zForce, LevelComplete.zForce), ForceMode.Impulse);
            gameObject.GetComponent<Collider>().isTrigger = false;
            // Raises the alpha-cutout threshold on the mNumber slot of body's materials, so
            // mNumber must be a valid index into that array.
            body.GetComponent<Renderer>().materials[mNumber].SetFloat("_Cutoff", 0.7f);
            gameObject.GetComponent<Renderer>().enabled = true;
            complete.GetComponent<Rigidbody>().isKinematic = false;
            complete.GetComponent<Collider>().isTrigger = false;
            bloodPrefab.SetActive(true);
            // monkey is set true in Start and cleared here, so a repeated ball hit replays the
            // physics and sounds but adds the 93 points and the floating text only once.
            if (monkey)
            {
                monkey = false;
                playerMenu.myScore += 93;
                Instantiate(GUIScore, Camera.main.WorldToViewportPoint(gameObject.transform.position), Quaternion.identity);
            }
            Destroy(complete.GetComponent("RunAnimation"));
        }
    }
}
