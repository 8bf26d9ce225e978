/*
 * Opens and closes a coin purchase panel and records the chosen coin amount in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class BuyCoinsButton : MonoBehaviour {

	public GameObject Coininterface;

    public void CoinInterface()
    {
		Coininterface.SetActive(true);  
    }

	public void CoinInterfaceClose()
	{
		Coininterface.SetActive(false);
	}

	public void BuyCoin5()
	{
		// Each buy overwrites CoinsPurchased instead of adding to it.
		PlayerPrefs.SetInt("CoinsPurchased", 5);
	}

	public void BuyCoin10()
	{
		PlayerPrefs.SetInt("CoinsPurchased", 10);
	}

	public void BuyCoin15()
	{
		PlayerPrefs.SetInt("CoinsPurchased", 15);
	}
}
