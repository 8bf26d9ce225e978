/*
 * Builds the level-select screen from saved progress. Start sums the per-level score fields into a
 * total and copies three of them into static values that flipperUI reads. It also shows or hides
 * 140 star icons and 28 level buttons from PlayerPrefs. The levelScoreN fields are filled only by
 * Main, so Main must run before Start for the total, the unlock checks and the static values to
 * reflect saved scores; otherwise they keep their inspector values. Nothing here writes
 * PlayerPrefs; the class only reads and displays.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


// Make a List for the levels. Level can unlock if the certain level score is achieved.
[System.Serializable]
public class MenuLevelLock: MonoBehaviour
{
	/// <summary>
	/// Counts the stars whose saved flag is 1. Start resets it to 0 before counting, so it is
	/// recomputed on each Start.
	/// </summary>
	public int goldCoinsCollected;
	public int CoinsPurchased;
	public int TotalgoldCoinsCollected;
	public int myScore;

	/// <summary>
	/// Indexed 1 to 27 by the Best Score loop; slot 0 is never written.
	/// </summary>
	int[] levelReached = new int[28];

	int[] levelScore = new int[28];

	/// <summary>
	/// One saved flag per star, read from key "star" plus the index; 1 means collected.
	/// </summary>
	int[] starReached = new int[140]; 

	/// <summary>
	/// Paired by index with starLocked and starReached; every one of the 140 slots must be
	/// assigned, because Start dereferences starUnlocked at each index.
	/// </summary>
	public GameObject[] starUnlocked = new GameObject[140];
	public GameObject[] starLocked = new GameObject[140];

	/// <summary>
	/// Paired by index. Start activates the unlocked object and hides the locked one, and never
	/// does the reverse, so a level whose threshold is not met keeps whatever state the scene gives
	/// it.
	/// </summary>
	public GameObject[] levelUnlocked = new GameObject[28];
	public GameObject[] levelLocked = new GameObject[28];
	public GameObject[] BestScore = new GameObject[28];

	public GameObject TotalScore;
	public GameObject TotalGold;
	public GameObject foundGold;
	public GameObject purchasedCoins;

	// Scores of the levels, read from the PlayerPrefs.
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

	/// <summary>
	/// Static copies of the level 7, 14 and 21 scores, set in Start; flipperUI shows a section lock
	/// while the matching value is 0.
	/// </summary>
	public static int oneUnlock;
	public static int twoUnlock;
	public static int threeUnlock;

	// Use this for initialization
	void Start () {
		goldCoinsCollected = 0;
		CoinsPurchased = 0;
		TotalgoldCoinsCollected = 0;

		// Sums the 28 fields rather than reading PlayerPrefs directly, so with neither Main nor
		// inspector values set it is 0.
		myScore = levelScore1+levelScore2+levelScore3+levelScore4+levelScore5+levelScore6+levelScore7+levelScore8+levelScore9+levelScore10+levelScore11+levelScore12+levelScore13+levelScore14+levelScore15+levelScore16+levelScore17+levelScore18+levelScore19+levelScore20+levelScore21+levelScore22+levelScore23+levelScore24+levelScore25+levelScore26+levelScore27+levelScore28;

		oneUnlock = levelScore7;
		twoUnlock = levelScore14;
		threeUnlock = levelScore21;

		TotalScore.GetComponent<Text>().text = ""+ myScore;

		// Reads keys "star0" to "star139". GetInt yields 0 for a missing key, so unsaved stars
		// show as locked. A value other than 0 or 1 changes neither icon and is not counted.
		for (int i = 0; i <  140; i++) {
			starReached [i] = 0;
			starReached [i] = PlayerPrefs.GetInt ("star" + i);

			if (starReached [i] == 1) {
				starUnlocked [i].SetActive (true);
				goldCoinsCollected++;
			} else if (starReached [i] == 0){
				starUnlocked [i].SetActive (false);
				starLocked [i].SetActive (true);
			}
		}

		CoinsPurchased = PlayerPrefs.GetInt ("CoinsPurchased");

		// Example: 12 stars collected and a saved CoinsPurchased of 30 show 12, 30 and 42.
		TotalgoldCoinsCollected = goldCoinsCollected + CoinsPurchased;

		foundGold.GetComponent<Text>().text = ""+ goldCoinsCollected;
		purchasedCoins.GetComponent<Text>().text = ""+ CoinsPurchased;
		TotalGold.GetComponent<Text>().text = ""+ TotalgoldCoinsCollected;

		// Runs j from 1 to 27. For each level whose "SavedLevel" plus j flag is 1, label j-1 shows
		// the "level" plus j score; for example, SavedLevel3 = 1 with level3 = 40 makes
		// BestScore[2] read "Best Score: 40". Labels 0 and 27 are rewritten on every such pass,
		// from array slot 1 and the levelScore28 field.
		for (int j = 1; j < 28; j++) {
			levelScore [j] = 0;
			levelScore [j] = PlayerPrefs.GetInt ("level" + j);
			levelReached [j] = PlayerPrefs.GetInt ("SavedLevel" + j);
			if (levelReached [j] == 1) {
				BestScore [0].GetComponent<Text> ().text = "Best Score: " + levelScore[1];
				BestScore [27].GetComponent<Text> ().text = "Best Score: " + levelScore28;
				BestScore [j - 1].GetComponent<Text> ().text = "Best Score: " + levelScore[j];
			}
		}

		// Levels are unlocked if the other is completed.
		levelUnlocked[0].SetActive(true);
		levelLocked[0].SetActive(false);

		// Button i opens when levelScore_i reaches its threshold. For most buttons that is 5 × i
		// (levelScore10 ≥ 50 opens button 10), but buttons 1, 2, 16, 17 and 18 need only 1, and
		// button 0 opens unconditionally just above.
		if (levelScore1 >= 1) {
			levelUnlocked[1].SetActive(true);
			levelLocked[1].SetActive(false);
		}
		if (levelScore2 >= 1) {
			levelUnlocked[2].SetActive(true);
			levelLocked[2].SetActive(false);
		}
		if (levelScore3 >= 15) {
			levelUnlocked[3].SetActive(true);
			levelLocked[3].SetActive(false);
		}
		if (levelScore4 >= 20) {
			levelUnlocked[4].SetActive(true);
			levelLocked[4].SetActive(false);
		}
		if (levelScore5 >= 25) {
			levelUnlocked[5].SetActive(true);
			levelLocked[5].SetActive(false);
		}
		if (levelScore6 >= 30) {
			levelUnlocked[6].SetActive(true);
			levelLocked[6].SetActive(false);
		}
		if (levelScore7 >= 35) {
			levelUnlocked[7].SetActive(true);
			levelLocked[7].SetActive(false);
		}
		if (levelScore8 >= 40) {
			levelUnlocked[8].SetActive(true);
			levelLocked[8].SetActive(false);
		}
		if (levelScore9 >= 45) {
			levelUnlocked[9].SetActive(true);
			levelLocked[9].SetActive(false);
		}
		if (levelScore10 >= 50) {
			levelUnlocked[10].SetActive(true);
			levelLocked[10].SetActive(false);
		}
		if (levelScore11 >= 55) {
			levelUnlocked[11].SetActive(true);
			levelLocked[11].SetActive(false);
		}
		if (levelScore12 >= 60) {
			levelUnlocked[12].SetActive(true);
			levelLocked[12].SetActive(false);
		}
		if (levelScore13 >= 65) {
			levelUnlocked[13].SetActive(true);
			levelLocked[13].SetActive(false);
		}
		if (levelScore14 >= 70) {
			levelUnlocked[14].SetActive(true);
			levelLocked[14].SetActive(false);
		}
		if (levelScore15 >= 75) {
			levelUnlocked[15].SetActive(true);
			levelLocked[15].SetActive(false);
		}
		if (levelScore16 >= 1) {
			levelUnlocked[16].SetActive(true);
			levelLocked[16].SetActive(false);
		}
		if (levelScore17 >= 1) {
			levelUnlocked[17].SetActive(true);
			levelLocked[17].SetActive(false);
		}
		if (levelScore18 >= 1) {
			levelUnlocked[18].SetActive(true);
			levelLocked[18].SetActive(false);
		}
		if (levelScore19 >= 95) {
			levelUnlocked[19].SetActive(true);
			levelLocked[19].SetActive(false);
		}
		if (levelScore20 >= 100) {
			levelUnlocked[20].SetActive(true);
			levelLocked[20].SetActive(false);
		}
		if (levelScore21 >= 105) {
			levelUnlocked[21].SetActive(true);
			levelLocked[21].SetActive(false);
		}
		if (levelScore22 >= 110) {
			levelUnlocked[22].SetActive(true);
			levelLocked[22].SetActive(false);
		}
		if (levelScore23 >= 115) {
			levelUnlocked[23].SetActive(true);
			levelLocked[23].SetActive(false);
		}
		if (levelScore24 >= 120) {
			levelUnlocked[24].SetActive(true);
			levelLocked[24].SetActive(false);
		}
		if (levelScore25 >= 125) {
			levelUnlocked[25].SetActive(true);
			levelLocked[25].SetActive(false);
		}
		if (levelScore26 >= 130) {
			levelUnlocked[26].SetActive(true);
			levelLocked[26].SetActive(false);
		}
		if (levelScore27 >= 135) {
			levelUnlocked[27].SetActive(true);
			levelLocked[27].SetActive(false);
		}
	}

	// Load the saved level scores.
	public void Main () 
	{
		// Fills levelScore1 to levelScore28 from keys "level1" to "level28", giving 0 for any
		// missing key; Start's total and unlock checks use these fields.
		levelScore1 = PlayerPrefs.GetInt ("level1");
		levelScore2 = PlayerPrefs.GetInt ("level2");
		levelScore3 = PlayerPrefs.GetInt ("level3");
		levelScore4 = PlayerPrefs.GetInt ("level4");
		levelScore5 = PlayerPrefs.GetInt ("level5");
		levelScore6 = PlayerPrefs.GetInt ("level6");
		levelScore7 = PlayerPrefs.GetInt ("level7");
		levelScore8 = PlayerPrefs.GetInt ("level8");
		levelScore9 = PlayerPrefs.GetInt ("level9");
		levelScore10 = PlayerPrefs.GetInt ("level10");
		levelScore11 = PlayerPrefs.GetInt ("level11");
		levelScore12 = PlayerPrefs.GetInt ("level12");
		levelScore13 = PlayerPrefs.GetInt ("level13");
		levelScore14 = PlayerPrefs.GetInt ("level14");
		levelScore15 = PlayerPrefs.GetInt ("level15");
		levelScore16 = PlayerPrefs.GetInt ("level16");
		levelScore17 = PlayerPrefs.GetInt ("level17");
		levelScore18 = PlayerPrefs.GetInt ("level18");
		levelScore19 = PlayerPrefs.GetInt ("level19");
		levelScore20 = PlayerPrefs.GetInt ("level20");
		levelScore21 = PlayerPrefs.GetInt ("level21");
		levelScore22 = PlayerPrefs.GetInt ("level22");
		levelScore23 = PlayerPrefs.GetInt ("level23");
		levelScore24 = PlayerPrefs.GetInt ("level24");
		levelScore25 = PlayerPrefs.GetInt ("level25");
		levelScore26 = PlayerPrefs.GetInt ("level26");
		levelScore27 = PlayerPrefs.GetInt ("level27");
		levelScore28 = PlayerPrefs.GetInt ("level28");
	}
}
