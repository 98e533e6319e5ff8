/*
 * Runs the loading screen: logs it, preloads an interstitial ad, then after four seconds logs
 * again and starts loading the Menu scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Loadings : MonoBehaviour {
	// Use this for initialization
	private void Start () {
		// Logging is skipped when no analytics instance exists.
		if (GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen("Loading");
        AdmobAd.Instance().LoadInterstitialAd(true);
        StartCoroutine("LoadMenu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator LoadMenu ()
    {
		yield return new WaitForSeconds (4);
		if (GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen("Loading Menu");
		Application.LoadLevelAsync ("Menu"); 
    }
}
