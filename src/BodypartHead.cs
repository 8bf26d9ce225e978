/*
 * Like BodypartCore, but for the head. While the left button is held, a "ball" collider entering
 * strips the controller and the named movement, nearZ and RotateToFaceTarget components from
 * complete. It then frees and flings this part, cuts its material slot on body and shows blood.
 * The first such hit also adds 154 points and floating score text, and every hit plays the
 * attached sound.
 */
using UnityEngine;

[System.Serializable]
public class BodypartHead : MonoBehaviour
{
    private float ch;
    public GameObject bloodPrefab;
    public GUIText GUIScore;
    public GameObject body;
    public GameObject complete;
    public Material[] materials;
    public int mNumber;
    public bool monkey;
    public float volume;

    public virtual void Start()
    {
        monkey = true;
        volume = PlayerPrefs.GetFloat("musicVolume", 1);
        GetComponent<AudioSource>().volume = volume;
    }

    public virtual void Update()
    {
        // ch is 1 only while the left button is held, so a ball passing through with the button up
        // does nothing.
        if (Input.GetMouseButton(0)) ch = 1;
        if (Input.GetMouseButtonUp(0)) ch = 0;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (ch == 1 && other.tag == "ball")
        {
            Destroy(complete.GetComponent<CharacterController>());
            Destroy(complete.GetComponent("MovementStateMachine4"));
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            // Each axis is drawn separately, so with an xForce of 3 the x impulse lands anywhere
            // from -3 to 3.
            gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(- LevelComplete.xForce, LevelComplete.xForce), Random.Range(- LevelComplete.yForce, LevelComplete.yForce), Random.Range(- LevelComplete.zForce, LevelComplete.zForce), ForceMode.Impulse);
            gameObject.GetComponent<Collider>().isTrigger = false;
            gameObject.GetComponent<Renderer>().enabled = true;
            body.GetComponent<Renderer>().materials[mNumber].SetFloat("_Cutoff", 0.7f);
            bloodPrefab.SetActive(true);
            // monkey starts true in Start and is cleared here, so the 154 points and the floating
            // text come only from the first hit.
            if (monkey)
            {
                monkey = false;
                playerMenu.myScore += 154;
                Instantiate(GUIScore, Camera.main.WorldToViewportPoint(gameObject.transform.position), Quaternion.identity);
            }
            GetComponent<AudioSource>().Play();
            Destroy(complete.GetComponent("nearZ"));
            Destroy(complete.GetComponent("RotateToFaceTarget"));
        }
    }
}
