/*
 * Pages through four level groups on a menu. Update records which group object is active in
 * situation. NextLevels hides that group and shows the next one in a 1→2→3→4→1 cycle, updates the
 * button label, and shows a section lock when the matching MenuLevelLock static score is 0.
 * achButton and ClickTest load scenes 2 and 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class flipperUI : MonoBehaviour {

	public GameObject levels1;
	public GameObject levels2;
	public GameObject levels3;
	public GameObject levels4;
	public GameObject buttonText;

	public int situation;
	private bool isLoading;
	public GameObject loadingG;

	public GameObject levelSection1;
	public GameObject levelSection2;
	public GameObject levelSection3;

	public void achButton () {
		isLoading = true;
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel (2);
	}

	public void ClickTest()
	{
		isLoading = true;
		Application.LoadLevel (0);
	}

	// Update is called once per frame
	void Update () 
	{
		// The checks run in order, so if several groups are active the last one wins; with none
		// active, situation keeps its old value.
		if (levels1.activeSelf == true) 
		{
			situation = 1;
		}
		if (levels2.activeSelf == true) 
		{
			situation = 2;
		}
		if (levels3.activeSelf == true) 
		{
			situation = 3;
		}
		if (levels4.activeSelf == true) 
		{
			situation = 4;
		}

	

	}

	/// <summary>
	/// situation is not changed here, so only one branch runs per call even though the blocks
	/// follow each other; the next Update then reads the newly active group.
	/// </summary>
	public void NextLevels()
	{
		if (situation == 1)
		{
			levels1.SetActive(false);
			levels2.SetActive(true);
			levels3.SetActive(false);
			levels4.SetActive(false);
		
			if (MenuLevelLock.oneUnlock == 0)
			levelSection1.SetActive(true);
		
			if (MenuLevelLock.oneUnlock > 0)
			levelSection1.SetActive(false);

			buttonText.GetComponent<Text>().text = "15 - 21";
		}
		if (situation == 2)
		{
			levels1.SetActive(false);
			levels2.SetActive(false);
			levels3.SetActive(true);
			levels4.SetActive(false);
			levelSection1.SetActive(false);
			if (MenuLevelLock.twoUnlock == 0)
			levelSection2.SetActive(true);
		
			if (MenuLevelLock.twoUnlock > 0)
			levelSection2.SetActive(false);
			
			buttonText.GetComponent<Text>().text = "22 - 28";
		}
		if (situation == 3)
		{
			levels1.SetActive(false);
			levels2.SetActive(false);
			levels3.SetActive(false);
			levels4.SetActive(true);
			levelSection2.SetActive(false);
			if (MenuLevelLock.threeUnlock == 0)
			levelSection3.SetActive(true);
		
			if (MenuLevelLock.threeUnlock > 0)
			levelSection3.SetActive(false);
			
			buttonText.GetComponent<Text>().text = "1 - 7";
		}
		if (situation == 4)
		{
			levels1.SetActive(true);
			levels2.SetActive(false);
			levels3.SetActive(false);
			levels4.SetActive(false);
			levelSection3.SetActive(false);
			buttonText.GetComponent<Text>().text = "7 - 14";
		}
		
	}

	public void Main()
	{
	}
}
