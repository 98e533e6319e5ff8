// Stand-ins for the game's analytics and ad services and the weapon kit's component (global
// namespace): they only report what they are asked; nothing is sent and no ad is shown.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake ()
	{
		instance = this;
	}

	public void LogScreen (string title) => Debug.Log ("GoogleAnalytics.LogScreen: " + title);
}

public class AdmobAd
{
	static readonly AdmobAd instance = new ();

	public static AdmobAd Instance () => instance;

	public void LoadInterstitialAd (bool value) => Debug.Log ("AdmobAd.LoadInterstitialAd: " + value);
}

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
}
