/*
 * Drives power-up effects during a level and the results sequence at its goal. Update compares the
 * static playerMenu.totalS with four score tiers, each firing once to tint the ball, raise the
 * shared xForce, yForce and zForce and flash PowerUp. After the goal sets levelComplete and
 * inLevelComplete, Update also saves a higher best score under "level"+levelNumber. OnTriggerEnter
 * runs when the Player reaches the goal: it stops the run and saves stars from tempStar, then
 * after a second sums all level bests into "CompleteTotal", reveals star icons, and shows a score
 * flag (the top flag needs all five stars this run) and an achievement panel. The achievement
 * checks use the shown flags that Main reads from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelComplete : MonoBehaviour {
	public GameObject notEnough;
	public GameObject loadingG;
	public GameObject nextL;
	/// <summary>
	/// Static, so it is shared by every instance; the goal trigger sets it to 1, and together with
	/// inLevelComplete it gates the best-score save in Update.
	/// </summary>
	public static int levelComplete;
	public int inLevelComplete=0;
	public int levelNumber;
	public int show=1;
	public int endScore;
	public AudioClip AchSound;
	public AudioClip coinCompleteSound;
	public AudioClip coinGetSound;
	public AudioClip SwipeSound;
	public int timeendedformusic=0;
	
	public GameObject Novice;
	public GameObject Survivor;
	public GameObject Champion;
	public GameObject Master;
	public GameObject Legend;
	/// <summary>
	/// Achievement flags filled from PlayerPrefs by Main; 0 means that panel has not been shown
	/// yet.
	/// </summary>
	public int NoviceShown;
	public int SurvivorShown;
	public int ChampionShown;
	public int MasterShown;
	public int LegendShown;
	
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
	/// Filled in Start from objects tagged "coin"; the trigger reads indexes 0 to 4, so a level
	/// needs at least five of them.
	/// </summary>
	public GameObject[] coin;
	/// <summary>
	/// Per-run star pickups indexed by each starPick's starNumber, with 140 slots matching the
	/// "star0" to "star139" keys; static, so it is shared by every instance.
	/// </summary>
	public static int [] tempStar = new int[140];
	int[] starReached=new int[140];
	
	int goldCoinsCollected;
	int goldCoinsCollectedP;
	
	public int access;

	/// <summary>
	/// Static force values shared with other scripts; the power-up tiers raise all three together
	/// from 3 to 4, 5, 6 and then 8.
	/// </summary>
	public static int xForce=3;
	public static int yForce=3;
	public static int zForce=3;
	
	public float volume;
	
	/// <summary>
	/// coinMeasure counts saved stars among this level's five and thisCoinMeasure counts the ones
	/// picked up this run; the trigger fills both.
	/// </summary>
	public int coinMeasure=0;
	public int thisCoinMeasure=0;
	
	// Score Flags
	public int good=1500;
	public int veryGood=5000;
	public int great=7000;
	public int brilliant=8500;
	public int exceptional=9000;
	
	// score flag game object
	public GameObject goodF;
	public GameObject veryGoodF;
	public GameObject greatF;
	public GameObject brilliantF;
	public GameObject exceptionalF;
	
	// power ups
	public int blue=3000;
	public int yellow=5500;
	public int orange=7300;
	public int red=8500;
	
	public GameObject blueF;
	public GameObject yellowF;
	public GameObject orangeF;
	public GameObject redF;
	
	public GameObject ball;
	public GameObject coin1;
	public GameObject coin2;
	public GameObject coin3;
	public GameObject coin4;
	public GameObject coin5;
	
	/// <summary>
	/// One-shot latches, one per power-up tier, so each tier's tint, sound and force change happen
	/// at most once per instance.
	/// </summary>
	int onecolorchange = 0;
	int onecolorchange2 = 0;
	int onecolorchange3 = 0;
	int onecolorchange4 = 0;
	
	public GameObject playerz;
	public GameObject PowerUp;
	
	public GameObject addScoretoGPS;
	

	// Use this for initialization
	IEnumerator  Start () {
		coin = GameObject.FindGameObjectsWithTag ("coin");
		volume = PlayerPrefs.GetFloat ("musicVolume",1);		
			yield return new WaitForSeconds(2);
			show = 0;
	}
	
	/// <summary>
	/// Shows the PowerUp object for one second; each tier in Update starts it.
	/// </summary>
	IEnumerator PowerUpz()
	{
		
		PowerUp.SetActive (true);
		yield return new WaitForSeconds(1);
		PowerUp.SetActive (false);
	}
	
	public int achMonkey=0;
	void  Update ()

	{
		// power ups
		
	if(onecolorchange==0 && playerMenu.totalS > blue && playerMenu.totalS < yellow)
			{
				blueF.SetActive (true);
				
				ball.GetComponent<Renderer>().material.SetColor("_TintColor",new Color(0,0.33f, 0.33f,1));
				playerz.GetComponent<AudioSource>().Play();
				xForce = 4;
				yForce = 4;
				zForce = 4;
				StartCoroutine (PowerUpz());
					onecolorchange ++;
			}
			else if(onecolorchange2==0 && playerMenu.totalS > yellow && playerMenu.totalS < orange)
			{
				yellowF.SetActive (true);
				ball.GetComponent<Renderer>().material.SetColor("_TintColor",Color.yellow);
				playerz.GetComponent<AudioSource>().Play();
				xForce = 5;
				yForce = 5;
				zForce = 5;
				StartCoroutine (PowerUpz());
				onecolorchange2 ++;
			}
			else if(onecolorchange3==0 && playerMenu.totalS > orange && playerMenu.totalS < red)
			{
				orangeF.SetActive (true);
				ball.GetComponent<Renderer>().material.SetColor("_TintColor",new Color(0.93f, 0.5f, 0f, 1));
				playerz.GetComponent<AudioSource>().Play();
				xForce = 6;
				yForce = 6;
				zForce = 6;
				StartCoroutine (PowerUpz());
				onecolorchange3 ++;
			}
			else if(onecolorchange4==0 && playerMenu.totalS > red)
			{
				redF.SetActive (true);
				ball.GetComponent<Renderer>().material.SetColor("_TintColor",new Color(0.27f, 0f, 0f, 1));
				playerz.GetComponent<AudioSource>().Play();
				xForce = 8;
				yForce = 8;
				zForce = 8;
				StartCoroutine (PowerUpz());
				onecolorchange4 ++;
			}



//Saving score to Google Play score board
		if (playerMenu.totalS > PlayerPrefs.GetInt ("level"+levelNumber) && levelComplete == 1 && inLevelComplete == 1) {
			//Save score if higher that previous one
			PlayerPrefs.SetInt ("level" + levelNumber, playerMenu.totalS);
		
			addScoretoGPS.SetActive (true);
		}
	
	
	
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so the steps before the first yield happen on entry and the
	/// rest resume a second later.
	/// </summary>
	IEnumerator OnTriggerEnter ( Collider col  )
	{
		if (col.tag == "Player")
				{
		    			nextL.SetActive (true);	
						GameObject.FindGameObjectWithTag ("Pause").SetActive (false);
						if(GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume != 0)
	   						GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume - 0.2f;
		

								
						// Stops the time count on the player and removes its cameramover
						// component.
						col.GetComponent<playerMenu>().IncreaseTime = false;
                     	
                     		Destroy (col.GetComponent<cameramover>());
							levelComplete = 1;
							inLevelComplete = 1;
	
// Checks this level's five stars against both the saved keys and this run's tempStar entries.
for(int i = 0; i < 5; i++)
	{
		if(PlayerPrefs.GetInt("star"+coin[i].GetComponent<starPick>().starNumber)== 1)
		{
			coinMeasure++;
		}
		if(tempStar[coin[i].GetComponent<starPick>().starNumber] == 1)
		{
			thisCoinMeasure++;
		}
	}
	
	if(inLevelComplete == 1)
	{
	// Saved stars are replaced only when this run collected more than the saved count, and then
	// the whole five-key pattern is rewritten: 1 for stars picked this run and 0 for the rest.
	// Example: saved 2 and this run 3 leaves three keys at 1 and two at 0.
	if(coinMeasure < thisCoinMeasure)
	{
		for(int c = 0; c < 5; c++)
		{
			if(tempStar[coin[c].GetComponent<starPick>().starNumber] == 1)
			{
				PlayerPrefs.SetInt("star"+coin[c].GetComponent<starPick>().starNumber, 1);
			}
			else
			{
				PlayerPrefs.SetInt("star"+coin[c].GetComponent<starPick>().starNumber,0);
			}
		}
	}
	
	AudioSource.PlayClipAtPoint(coinCompleteSound, transform.position, volume);
	

	if(NoviceShown == 0)
	{
		
		Novice.SetActive(true);
		PlayerPrefs.SetInt("NoviceShown",1);
	}
	
	// timeendedformusic keeps AchSound to one play per instance across this block and the
	// achievement blocks below.
	if(timeendedformusic == 0)
	{
	AudioSource.PlayClipAtPoint(AchSound, transform.position, volume);
	timeendedformusic = 1;
	}

	}
	
	// Marks this level as finished under "SavedLevel"+levelNumber.
	PlayerPrefs.SetInt ("SavedLevel"+ levelNumber,1);
	

		// While this waits, Update keeps running with the completion flags set, so a new best for
		// this level is already in PlayerPrefs when the totals below are read.
		yield return new WaitForSeconds(1);
	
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
		

	 	// Sum of the 28 stored bests, where keys never written read as 0; it is saved as
	 	// "CompleteTotal" and drives the Champion, Master and Legend thresholds.
	 	endScore = levelScore1+levelScore2+ levelScore3+levelScore4+ levelScore5+levelScore6+levelScore7+levelScore8+levelScore9+
	 	levelScore10+ levelScore11+levelScore12+ levelScore13+levelScore14+ levelScore15+levelScore16+levelScore17+
	 	levelScore18+ levelScore19+levelScore20+ levelScore21+levelScore22+ levelScore23+levelScore24+levelScore25+
	 	levelScore26+ levelScore27+levelScore28;

		PlayerPrefs.SetInt("CompleteTotal", endScore);


			// Star icons appear 0.1 s apart, one per star up to five. Example: myStars 3 shows
			// coin1 at once, coin2 after 0.1 s and coin3 after 0.2 s.
			if(playerMenu.myStars >= 1)
		{
			coin1.SetActive (true);
			AudioSource.PlayClipAtPoint(coinGetSound, transform.position, volume);
		}
		if(playerMenu.myStars >= 2)
		{
			yield return new WaitForSeconds(0.1f);
			coin2.SetActive (true);
			AudioSource.PlayClipAtPoint(coinGetSound, transform.position, volume);
		}
		if(playerMenu.myStars >= 3)
		{
			yield return new WaitForSeconds(0.1f);
			coin3.SetActive (true);
			AudioSource.PlayClipAtPoint(coinGetSound, transform.position, volume);
		}
		if(playerMenu.myStars >= 4)
		{
			yield return new WaitForSeconds(0.1f);
			coin4.SetActive (true);
			AudioSource.PlayClipAtPoint(coinGetSound, transform.position, volume);
		}
		if(playerMenu.myStars >= 5)
		{
			yield return new WaitForSeconds(0.1f);
			coin5.SetActive(true);
			AudioSource.PlayClipAtPoint(coinGetSound, transform.position, volume);
		}		
		
		// score flags
		if (playerMenu.totalS > good && playerMenu.totalS < veryGood)
			goodF.SetActive(true);
		
		else if(playerMenu.totalS > veryGood && playerMenu.totalS < great)
			veryGoodF.SetActive(true);
		
		else if(playerMenu.totalS > great && playerMenu.totalS < brilliant)
			greatF.SetActive(true);
		
		else if(playerMenu.totalS > brilliant && playerMenu.totalS < exceptional)
			brilliantF.SetActive(true);
		else if(playerMenu.totalS > exceptional && thisCoinMeasure < 5)
			brilliantF.SetActive(true);
			
		else if(playerMenu.totalS > exceptional && thisCoinMeasure == 5)
			exceptionalF.SetActive(true);
		
		// Achievement blocks run in rising order. achMonkey lets only the first qualifying block
		// activate its panel, while every qualifying block still saves its shown flag and hides
		// the lower-tier panels. Survivor needs level 2; Champion, Master and Legend need endScore
		// above 34000, 100000 and 276000.
		if(levelNumber == 2 && inLevelComplete == 1 && SurvivorShown == 0)
	{
		if(achMonkey == 0)
		{
			Survivor.SetActive(true);
			achMonkey = 1;
		}
		PlayerPrefs.SetInt("SurvivorShown",1);
		Novice.SetActive(false);
		
		if(timeendedformusic == 0)
		{
		AudioSource.PlayClipAtPoint(AchSound, transform.position, volume);
		timeendedformusic = 1;
		}

	}
	
	if(endScore > 34000 && inLevelComplete == 1 && ChampionShown == 0)
	{
		if(achMonkey == 0)
		{
			Champion.SetActive(true);
			achMonkey = 1;
		}
		
		PlayerPrefs.SetInt("ChampionShown",1);
		Novice.SetActive(false);
		Survivor.SetActive(false);
		
		if(timeendedformusic == 0)
		{
		AudioSource.PlayClipAtPoint(AchSound, transform.position, volume);
		timeendedformusic = 1;
		}


	}
	
	if(endScore > 100000 && inLevelComplete == 1 && MasterShown == 0)
	{
		if(achMonkey == 0)
		{
			Master.SetActive(true);
			achMonkey = 1;
		}
		

		PlayerPrefs.SetInt("MasterShown",1);
		Novice.SetActive(false);
		Survivor.SetActive(false);
		Champion.SetActive(false);
		
		if(timeendedformusic == 0)
		{
		AudioSource.PlayClipAtPoint(AchSound, transform.position, volume);
		timeendedformusic = 1;
		}


	}
	
	if(endScore > 276000 && inLevelComplete == 1 && LegendShown == 0)
	{
		if(achMonkey == 0)
		{
			Legend.SetActive(true);
			achMonkey = 1;
		}
		

		
		PlayerPrefs.SetInt("LegendShown",1);
		Novice.SetActive(false);
		Survivor.SetActive(false);
		Champion.SetActive(false);
		Master.SetActive(false);
		
		
		if(timeendedformusic == 0)
		{
		AudioSource.PlayClipAtPoint(AchSound, transform.position, volume);
		timeendedformusic = 1;
		}


	}
		
		// Example: level 3 gives access 15.
		access = levelNumber *5;

		// Counts saved stars over all 140 keys, then adds purchased coins. Example: 12 saved stars
		// and 3 purchased give goldCoinsCollectedP 15.
		for (int i = 0; i < 140; i ++) {
			starReached[i] = 0;
			starReached[i] = PlayerPrefs.GetInt ("star"+i);
			if(starReached[i] == 1)
			{
				goldCoinsCollected ++;
			}
		}
		goldCoinsCollectedP = goldCoinsCollected + (PlayerPrefs.GetInt("CoinsPurchased"));

					
				}
	}


	/// <summary>
	/// Button handler: hides the panel, shows the loading overlay and loads the next scene in build
	/// order.
	/// </summary>
	public  void  NextLevel (){
		nextL.SetActive (false);
		loadingG.SetActive(true);
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	/// <summary>
	/// Same as NextLevel but loads scene index 1.
	/// </summary>
	public  void  LevelMenu (){
		nextL.SetActive (false);
		loadingG.SetActive(true);
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Reads the five achievement flags that the trigger tests; unset keys read as 0, meaning not
	/// shown.
	/// </summary>
	void Main () {
		NoviceShown = PlayerPrefs.GetInt ("NoviceShown");
		SurvivorShown = PlayerPrefs.GetInt("SurvivorShown");
		ChampionShown = PlayerPrefs.GetInt("ChampionShown");
		MasterShown = PlayerPrefs.GetInt("MasterShown");
		LegendShown = PlayerPrefs.GetInt("LegendShown");
	}
}
