/*
 * Each frame, this watches the opacity of three panels and drives the position tweens of each
 * panel's buttons, playing them forward when the panel is fully opaque and in reverse when it is
 * fully transparent. The buttons are looked up by scene object name on every frame, so each name
 * must exist in the scene and carry a TweenPosition component. The three checks are independent,
 * so more than one panel's buttons can move at once.
 */
using UnityEngine;

public class GamePlayGui : MonoBehaviour
{
	/// <summary>
	/// Assigned in the Inspector, and Update reads its alpha every frame, so leaving it empty
	/// throws there.
	/// </summary>
	public UIPanel Pause;
	public UIPanel Gameover ;
	public UIPanel LevelComplet ;
    
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The comparisons are exact, so an alpha partway through a fade, such as 0.5, matches
		// neither branch and leaves the tweens as they are until the fade reaches 0 or 1.
		if (Pause.alpha == 1) {
			GameObject.Find ("Resume").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Restart").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Menu").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Inventory1").GetComponent<TweenPosition> ().PlayForward ();
		} else if (Pause.alpha == 0) {
			GameObject.Find ("Resume").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Restart").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Menu").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Inventory1").GetComponent<TweenPosition> ().PlayReverse ();
		}

		// These button names differ from the pause set (Menu1 against Menu, Inventory against
		// Inventory1), so each panel drives its own buttons.
		if (LevelComplet.alpha == 1) {
			GameObject.Find ("Next").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("PlayAgain").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Menu1").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Inventory").GetComponent<TweenPosition> ().PlayForward ();
		} else if (LevelComplet.alpha == 0) {
			GameObject.Find ("Next").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("PlayAgain").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Menu1").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Inventory").GetComponent<TweenPosition> ().PlayReverse ();
		}

		if (Gameover.alpha == 1) {
			GameObject.Find ("TryAgain").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("OtherGames").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Menu2").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("Inventory2").GetComponent<TweenPosition> ().PlayForward ();
		} else if (Gameover.alpha == 0) {
			GameObject.Find ("TryAgain").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("OtherGames").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Menu2").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("Inventory2").GetComponent<TweenPosition> ().PlayReverse ();
		}
	}
	
	void PauseTween ()
	{
	}
}
