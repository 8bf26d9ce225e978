/*
 * Starts one of three soundtrack choices at random. Then each frame moves this object forward
 * along its local z at speed units per second, shows the speed in a UI Text and, while up is
 * non-zero, sinks it 2 units per second. Other scripts change speed to slow, stop or boost it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cameramover : MonoBehaviour
{
    public float speed;
    public int up;
    public float volume;
    public GameObject speedText;
    private int randomMusic;
    public GameObject soundtrack1;
    public GameObject soundtrack2;

    public virtual void Start()
    {
        // The int overload of Random.Range excludes the maximum, so randomMusic is 0, 1 or 2. Case
        // 2 reuses soundtrack1 but starts it 56 seconds in.
        randomMusic = Random.Range(0, 3);
        switch (randomMusic)
        {
            case 0:
                soundtrack1.SetActive(true);
                break;
            case 1:
                soundtrack2.SetActive(true);
                break;
            case 2:
                soundtrack1.SetActive(true);
                soundtrack1.GetComponent<AudioSource>().time = 56;
                break;
        }
    }

    public virtual void Update()
    {
        speedText.GetComponent<Text>().text = "Speed : " + speed + "X";
        // Multiplying by deltaTime keeps the movement in units per second, so a speed of 2 moves
        // about 2 units each second at any frame rate.
        transform.Translate(0, 0, Time.deltaTime * speed);
        if (up != 0) transform.Translate(0, Time.deltaTime * - 2, 0);
    }
}
