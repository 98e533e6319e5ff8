// Tests of the game scripts, each through the example's scenes and the engine stand-in, as the example runs them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are switched off above because every test shares the engine's static objects,
/// Console output and the PlayerPrefs file.
/// </summary>
public class GameTests
{
	readonly StringWriter log = new ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs first every time: DeleteAll empties
	/// only the in-memory values, Debug.Log lines go into log for the assertions, and Setup
	/// replaces whatever the last test left with the loading scene.
	/// </summary>
	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Console.SetOut (log);
		Host.Setup ();
	}

	/// <summary>
	/// Find skips inactive objects, so an inactive or missing name throws NullReferenceException
	/// here.
	/// </summary>
	static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();

	static bool Shown (string name) => GameObject.Find (name) != null;

	/// <summary>
	/// The order matches the asserted arrays: Menu, Modes, GaragePanel, EscapePanle.
	/// </summary>
	static float[] Alphas () => new[] { "Menu", "Modes", "GaragePanel", "EscapePanle" }.Select (n => Get<UIPanel> (n).alpha).ToArray ();

	[Fact]
	public void LoadingScreenLoadsTheMenuAfterFourSeconds ()
	{
		// Run rounds to whole frames: 3.9 s is 234 frames and 0.2 s another 12, so the switch to
		// the menu must fall between those two points.
		Engine.Run (3.9f);
		// The newline makes this match the bare "Loading" line, not the later "Loading Menu".
		Assert.Contains ("GoogleAnalytics.LogScreen: Loading" + Environment.NewLine, log.ToString ());
		Assert.Contains ("AdmobAd.LoadInterstitialAd: True", log.ToString ());
		Assert.DoesNotContain ("Loading Menu", log.ToString ());
		Assert.Equal ("Loading", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Contains ("GoogleAnalytics.LogScreen: Loading Menu", log.ToString ());
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuPanelsFollowTheButtonsAndEscape ()
	{
		Application.LoadLevel (1);
		// One second lets the 0.4 s panel tweens finish before the alphas are read; each Host.Do
		// runs its own second for the same reason.
		Engine.Run (1);
		Assert.Equal (new[] { 1f, 0, 0, 0 }, Alphas ());
		Host.Do ("Garage");
		Assert.Equal (new[] { 0f, 0, 1, 0 }, Alphas ());
		Host.Do ("Back");
		Assert.Equal (new[] { 1f, 0, 0, 0 }, Alphas ());
		Host.Do ("Escape");
		Assert.Equal (new[] { 0f, 0, 0, 1 }, Alphas ());
	}

	static readonly string[] vehicles = { "VehicleOne", "VehicleTwo", "VehicleThree", "VehicleFour", "VehicleFive" };

	[Fact]
	public void GarageShowsOneVehicleLockedUntilItsFlagIsSet ()
	{
		Application.LoadLevel (1);
		Host.Do ("VehicleOne");
		Assert.True (Shown ("DriveVan1") && !Shown ("Locked1"));
		Assert.Equal (Color.green, Get<UILabel> ("LockDes").color);
		for (int i = 1; i < 5; i++) {
			Host.Do (vehicles[i]);
			// Exactly one Van object may be active, the one numbered after the button, e.g.
			// VehicleThree shows only Van3.
			Assert.Equal (new[] { "Van" + (i + 1) }, Engine.objects.Where (g => g.activeSelf && g.name.StartsWith ("Van")).Select (g => g.name));
			Assert.True (Shown ("Locked1") && !Shown ("DriveVan1"));
			Assert.Equal (Color.red, Get<UILabel> ("LockDes").color);
			Assert.Contains ("locked", Get<UILabel> ("LockDes").text);
			// Setting the flag and running a single frame must be enough for the garage to show
			// the van as unlocked.
			PlayerPrefs.SetInt ("Van" + (i + 1), 1);
			Engine.Frame ();
			Assert.True (Shown ("DriveVan1") && !Shown ("Locked1"));
			Assert.Equal (Color.green, Get<UILabel> ("LockDes").color);
			Assert.Contains ("unlocked", Get<UILabel> ("LockDes").text);
		}
	}

	[Fact]
	public void DriveAndModesButtons ()
	{
		Application.LoadLevel (1);
		for (int i = 0; i < 5; i++) {
			Host.Do (vehicles[i]);
			Host.Do ("Drive");
			Assert.Equal (i + 1, MenuManager1.ActiveVan);
		}
		Assert.Equal (new[] { 0f, 1, 0, 0 }, Alphas ());
		Host.Do ("RateUs");
		Host.Do ("MoreGames");
		// Both buttons must log an https address, and the two addresses must differ.
		Assert.Equal (2, log.ToString ().Split ('\n').Where (l => l.StartsWith ("Application.OpenURL: https://")).Distinct ().Count ());
		foreach (var (mode, level) in new[] { ("FreeMode", 2), ("ChekpointMode", 3), ("CircleMode", 4) }) {
			// A mode button leaves the menu, so the menu is reloaded before each one.
			Application.LoadLevel (1);
			Host.Do (mode);
			Assert.Equal (level, Application.loadedLevel);
		}
		Application.LoadLevel (1);
		Host.Do ("Yesbutton");
		Assert.Contains ("Application.Quit", log.ToString ());
	}

	[Fact]
	public void MusicAndSoundSwitches ()
	{
		Application.LoadLevel (1);
		Engine.Run (1);
		var audio = Get<AudioSource> ("MusicManager");
		Assert.True (audio.isPlaying);
		Assert.True (Shown ("MusicOn") && !Shown ("MusicOff") && Shown ("SoundOn") && !Shown ("SoundOff"));
		Assert.Equal (1, audio.volume);
		Host.Do ("MusicOnOff");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.True (Shown ("MusicOff") && !Shown ("MusicOn"));
		Assert.Equal (0, audio.volume);
		Host.Do ("MusicOnOff");
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (1, audio.volume);
		Host.Do ("SoundOnOff");
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Shown ("SoundOff") && !Shown ("SoundOn"));
		Host.Do ("SoundOnOff");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Shown ("SoundOn") && !Shown ("SoundOff"));

		// Written only to memory, which survives LoadLevel; Run(1) gives the rebuilt menu time to
		// read it.
		PlayerPrefs.SetString ("MusicOn", "False");
		Application.LoadLevel (1);
		Engine.Run (1);
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (0, Get<AudioSource> ("MusicManager").volume);
	}

	[Fact]
	public void VolumeFollowsTheSliderAndIsSavedOnQuit ()
	{
		Application.LoadLevel (4);
		// One frame runs Start before the volume is read.
		Engine.Frame ();
		Assert.Equal (1, Get<AudioSource> ("VolumeControl").volume);
		Host.Do ("slider 0.3");
		Assert.Equal (0.3f, Get<AudioSource> ("VolumeControl").volume);
		// Quit sends OnApplicationQuit, which must save; SetFloat formats with the invariant
		// culture, so the file holds CurVol=0.3.
		Application.Quit ();
		Assert.Contains ("CurVol=0.3", File.ReadAllText (PlayerPrefs.file));

		Application.LoadLevel (4);
		Engine.Run (1);
		Assert.Equal (0.3f, Get<UISlider> ("Slider").value);
		Assert.Equal (0.3f, Get<AudioSource> ("VolumeControl").volume);

		Application.LoadLevel (4);
		// The slider is removed before the first frame, so Start finds none.
		Get<VolumeControl> ("VolumeControl").Slider = null;
		Engine.Frame ();
		Assert.Contains ("No Slider Dectected", log.ToString ());
	}

	[Fact]
	public void EachPanelSlidesItsOwnButtons ()
	{
		string[] panels = { "Pause", "LevelComplet", "Gameover" };
		string[][] buttons = {
			new[] { "Resume", "Restart", "Menu", "Inventory1" },
			new[] { "Next", "PlayAgain", "Menu1", "Inventory" },
			new[] { "TryAgain", "OtherGames", "Menu2", "Inventory2" }
		};
		Application.LoadLevel (4);
		for (int p = 0; p < 3; p++) {
			Host.Do ("show " + panels[p]);
			// Only the shown panel's four buttons may have reached their to point; the other two
			// panels' buttons stay at from.
			for (int b = 0; b < 3; b++) {
				foreach (var tween in buttons[b].Select (Get<TweenPosition>))
					Assert.Equal (b == p ? tween.to : tween.from, tween.transform.localPosition);
			}
			Host.Do ("hide " + panels[p]);
			foreach (var tween in buttons[p].Select (Get<TweenPosition>))
				Assert.Equal (tween.from, tween.transform.localPosition);
		}
	}

	[Fact]
	public void EachWeaponFlagGivesItsOwnWeapon ()
	{
		Application.LoadLevel (4);
		Engine.Frame ();
		Assert.DoesNotContain (Engine.objects, g => g.GetComponent<WeaponBehavior> ()?.haveWeapon == true);
		// Each pair is a PlayerPrefs key and the name of the WeaponEquipment field object that
		// must be the only one armed.
		foreach (var (key, weapon) in new[] { ("ShortGun", "shortgun"), ("MP5", "mp5"), ("AK47", "ak47"), ("P4", "p4"), ("Sniper", "sniper"), ("M9", "m8") }) {
			// The prefs are cleared between pairs so that only one key is set at a time.
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.SetInt (key, 1);
			Engine.Frame ();
			Assert.Equal (new[] { weapon }, Engine.objects.Where (g => g.GetComponent<WeaponBehavior> ()?.haveWeapon == true).Select (g => g.name));
		}
	}

	[Fact]
	public void GunTurnsHalfADegreeAFrame ()
	{
		Application.LoadLevel (4);
		// Start and the first Update share the first frame, so two frames give two turns of 0.5
		// degrees: 1 degree about y.
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal (new Vector3 (0, 1, 0), GameObject.Find ("Gun").transform.eulerAngles);
	}

	[Fact]
	public void MarkerDrawsARedSphereAtItsPosition ()
	{
		Application.LoadLevel (4);
		Host.Do ("gizmos");
		// The Marker sits at (2, 0, 5), which Vector3's ToString writes as "(2, 0, 5)", and the
		// sphere must be red with radius 1.
		Assert.Contains ($"Gizmos.DrawSphere: {Color.red} at {GameObject.Find ("Marker").transform.position}, radius 1", log.ToString ());
	}
}
