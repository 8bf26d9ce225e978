using UnityEngine;

// Shows the ad network's interstitial and counts how many the player has closed.
public class testGPGMenu : MonoBehaviour {

	public int closedInter;
	private InterstitialAd interstitial;

	// LevelSelection reads closedInter again after a load, so the object is kept.
	void Awake () {
		DontDestroyOnLoad(gameObject);
		interstitial = new InterstitialAd();
		interstitial.OnAdClosed += HandleAdClosed;
	}

	public void bannerAction () {
		interstitial.Show();
	}

	void HandleAdClosed (object sender, System.EventArgs args) {
		closedInter++;
	}
}
