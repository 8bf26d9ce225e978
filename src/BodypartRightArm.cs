/*
 * Detaches an arm when a "ball" collider enters it while the left button is held. The part is
 * freed and flung with a random impulse, its material slot on body is cut, and blood and sound
 * play.
 */
using UnityEngine;

[System.Serializable]
public class BodypartRightArm : MonoBehaviour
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
        // ch is 1 only while the left button is held, so hits without the button pressed are
        // ignored.
        if (ch == 1 && other.tag == "ball")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            gameObject.GetComponent<Collider>().isTrigger = false;
            gameObject.GetComponent<Renderer>().enabled = true;
            body.GetComponent<Renderer>().materials[mNumber].SetFloat("_Cutoff", 0.7f);
            gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(- LevelComplete.xForce, LevelComplete.xForce), Random.Range(- LevelComplete.yForce, LevelComplete.yForce), Random.Range(- LevelComplete.zForce, LevelComplete.zForce), ForceMode.Impulse);
            bloodPrefab.SetActive(true);
            GetComponent<AudioSource>().Play();
            // monkey starts at 0 and is set to 1 after the first hit and never cleared, so the
            // floating text and the 77 points are given once while later hits still replay the
            // physics and sound.
            if (monkey == 0)
            {
                Instantiate(GUIScore, Camera.main.WorldToViewportPoint(gameObject.transform.position), Quaternion.identity);
                playerMenu.myScore += 77;
            }
            monkey = 1;
        }
    }
}
