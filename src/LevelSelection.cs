/*
 * A level button: levelLoader shows the loading overlay and, while adSeen is 0, asks testGPGMenu
 * for an interstitial; Update then loads scene lz once the ad closes or adSeen exceeds one.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelection : MonoBehaviour {

	public int lz;
	bool isLoading=false;
	public GameObject loadingG;
	
	public static int adSeen = 0;
	

	public  void levelLoader () {
		isLoading = true;
		loadingG.SetActive(true);
		if(adSeen == 0)
			GameObject.FindGameObjectWithTag ("interstitial").GetComponent<testGPGMenu>().bannerAction();

	}	

	void Update () {
		if (isLoading) {
			if(GameObject.FindGameObjectWithTag ("interstitial").GetComponent<testGPGMenu>().closedInter >= 1)
			{
				adSeen ++;
				Application.LoadLevel (lz);
			}
			if(adSeen > 1)
				Application.LoadLevel (lz);
			}

		
	}
}
