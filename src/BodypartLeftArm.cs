/*
 * Detaches an arm when a "ball" collider enters it while the left button is held. The part becomes
 * a non-kinematic, non-trigger, visible body and gets a random impulse. It also cuts its material
 * slot on body, shows blood and plays its sound.
 */
using UnityEngine;

[System.Serializable]
public class BodypartLeftArm : MonoBehaviour
{
    private float ch;
    public GameObject bloodPrefab;
    public GameObject body;
    public Material[] materials;
    public int mNumber;
    public GUIText GUIScore;
    public int monkey;
    public float volume;

    public virtual void Start()
    {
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
            // This check runs before the next line clears isKinematic, so the 70 points come only
            // from a hit on a still-attached arm. With monkey also 0, a first hit adds 70 + 77 =
            // 147.
            if (gameObject.GetComponent<Rigidbody>().isKinematic) playerMenu.myScore += 70;
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            gameObject.GetComponent<Collider>().isTrigger = false;
            gameObject.GetComponent<Renderer>().enabled = true;
            body.GetComponent<Renderer>().materials[mNumber].SetFloat("_Cutoff", 0.7f);
            gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(- LevelComplete.xForce, LevelComplete.xForce), Random.Range(- LevelComplete.yForce, LevelComplete.yForce), Random.Range(- LevelComplete.zForce, LevelComplete.zForce), ForceMode.Impulse);
            bloodPrefab.SetActive(true);
            // monkey is set to 1 just below and never reset, so the 77 points and floating text
            // appear only once.
            if (monkey == 0)
            {
                playerMenu.myScore += 77;
                Instantiate(GUIScore, Camera.main.WorldToViewportPoint(gameObject.transform.position), Quaternion.identity);
            }
            monkey = 1;
            GetComponent<AudioSource>().Play();
        }
    }
}
