/*
 * Shows the player's progress screen. Start adds the 28 level score fields into a total, counts
 * stars saved in PlayerPrefs as gold coins, writes both numbers into Text components, and swaps
 * grey badge objects for colored ones when their thresholds are met. Main fills those same fields
 * from the PlayerPrefs keys level1 to level28, so the totals match saved scores only if Main has
 * run before Start or the fields were set another way. LevelMenu sets the loading flag and loads
 * scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Achievements : MonoBehaviour 
{
	//scores
	public int myScore;
	public GameObject TotalScore;
	public GameObject GoldCoins;

    /// Loading
    private bool isLoading = false;
	public GameObject loadingG;

	//greys
	public GameObject greyNovice;
	public GameObject greySurvivor;
	public GameObject greyChampion;
	public GameObject greyMaster;
	public GameObject greyLegend;
	
	//colored
	public GameObject Novice;
	public GameObject Survivor;
	public GameObject Champion;
	public GameObject Master;
	public GameObject Legend;

	//level requirments
	public int levelScore1;
	public int levelScore2;
	public int levelScore3;
	public int levelScore4;
	public int levelScore5;
	public int levelScore6;
	public int levelScore7;
	public int levelScore8;
	public int levelScore9;
	public int levelScore10;
	public int levelScore11;
	public int levelScore12;
	public int levelScore13;
	public int levelScore14;
	public int levelScore15;
	public int levelScore16;
	public int levelScore17;
	public int levelScore18;
	public int levelScore19;
	public int levelScore20;
	public int levelScore21;
	public int levelScore22;
	public int levelScore23;
	public int levelScore24;
	public int levelScore25;
	public int levelScore26;
	public int levelScore27;
	public int levelScore28;
	public int goldCoinsCollected;
	
	/// <summary>
	/// Holds one saved value per star key, star0 to star139; only a value of 1 counts as a
	/// collected coin.
	/// </summary>
	private int[] starReached = new int[140];
	
	public void LevelMenu()
	{
        this.isLoading = true;
		Application.LoadLevel(1);
	}
	
	void Start()
	{
		// The sum uses whatever the fields hold when Start runs; for example, scores of 5 and 3
		// with the rest at 0 give a total of 8.
		myScore = 
			levelScore1+levelScore2 + levelScore3 + levelScore4 + levelScore5 + levelScore6 + levelScore7 + 
				levelScore8 + levelScore9 + levelScore10 + levelScore11 + levelScore12 + levelScore13 + levelScore14 +
				levelScore15 + levelScore16 + levelScore17 + levelScore18 + levelScore19 + levelScore20 + levelScore21 +
				levelScore22 + levelScore23 + levelScore24 + levelScore25 + levelScore26 + levelScore27 + levelScore28;
		

		TotalScore.GetComponent<Text>().text = 
			"Total Score: " + myScore;

		goldCoinsCollected=0;
	
		for(int i = 0; i < 140; i++)
		{
			starReached[i]=0;

			// GetInt returns 0 for a missing key, so unsaved stars count as uncollected; any value
			// other than 1 is also ignored.
			starReached[i] = PlayerPrefs.GetInt("star" + i);

			if(starReached[i]==1)
				goldCoinsCollected++;
		}

		GoldCoins.GetComponent<Text>().text =
			""+goldCoinsCollected;
	
		// Novice needs at least 5 on level 1 and Survivor needs more than 2 on level 2, while the
		// other three badges use the total.
		if(levelScore1>= 5)
		{
			greyNovice.SetActive(false);
			Novice.SetActive(true);
		}

		if(levelScore2 > 2)
		{
			greySurvivor.SetActive(false);
			Survivor.SetActive(true);
		}

		// The total checks are strict and independent, so a total of 150000 unlocks Champion and
		// Master but not Legend; badges are only switched on here, never back to grey.
		if(myScore > 34000)
		{
			greyChampion.SetActive(false);
			Champion.SetActive(true);
		}

		if(myScore > 100000)
		{
			greyMaster.SetActive(false);
			Master.SetActive(true);
		}

		if(myScore > 276000)
		{
			greyLegend.SetActive(false);
			Legend.SetActive(true);
		}		
	}

	public void Main () 
	{
		// Each key is read into the field with the same number, and a missing key gives 0.
		levelScore1 = PlayerPrefs.GetInt("level1");
		levelScore2 = PlayerPrefs.GetInt("level2");
		levelScore3 = PlayerPrefs.GetInt("level3");
		levelScore4 = PlayerPrefs.GetInt("level4");
		levelScore5 = PlayerPrefs.GetInt("level5");
		levelScore6 = PlayerPrefs.GetInt("level6");
		levelScore7 = PlayerPrefs.GetInt("level7");
		levelScore8 = PlayerPrefs.GetInt("level8");
		levelScore9 = PlayerPrefs.GetInt("level9");
		levelScore10 = PlayerPrefs.GetInt("level10");
		levelScore11 = PlayerPrefs.GetInt("level11");
		levelScore12 = PlayerPrefs.GetInt("level12");
		levelScore13 = PlayerPrefs.GetInt("level13");
		levelScore14 = PlayerPrefs.GetInt("level14");
		levelScore15 = PlayerPrefs.GetInt("level15");
		levelScore16 = PlayerPrefs.GetInt("level16");
		levelScore17 = PlayerPrefs.GetInt("level17");
		levelScore18 = PlayerPrefs.GetInt("level18");
		levelScore19 = PlayerPrefs.GetInt("level19");
		levelScore20 = PlayerPrefs.GetInt("level20");
		levelScore21 = PlayerPrefs.GetInt("level21");
		levelScore22 = PlayerPrefs.GetInt("level22");
		levelScore23 = PlayerPrefs.GetInt("level23");
		levelScore24 = PlayerPrefs.GetInt("level24");
		levelScore25 = PlayerPrefs.GetInt("level25");
		levelScore26 = PlayerPrefs.GetInt("level26");
		levelScore27 = PlayerPrefs.GetInt("level27");
		levelScore28 = PlayerPrefs.GetInt("level28");
	}
}
