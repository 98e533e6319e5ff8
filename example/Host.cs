// The host's part: builds each scene's objects in code, named as the scripts look them up, registers
// the scenes with the engine stand-in, and turns typed commands into clicks, keys and frames.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Builds the objects and components each scene's scripts look up by name, then drives them from
/// typed commands. Setup fills the build list with five scenes, the last three sharing Game, and
/// loads scene 0 so the loading scene's scripts begin. Do turns a command into a held key, a tween,
/// a slider value, a wait or a message sent to every active object, then advances a second of
/// frames. Screen reads the resulting state back from component fields. All of it runs through the
/// engine's static object list, so whatever a scene builds is torn down by the next LoadLevel.
/// </summary>
public static class Host
{
	/// <summary>
	/// Three runs of four names; Game uses i % 4 as the row, so Next (index 4) sits at y 100 and
	/// Inventory (index 7) at y -50.
	/// </summary>
	static readonly string[] buttons = "Resume Restart Menu Inventory1 Next PlayAgain Menu1 Inventory TryAgain OtherGames Menu2 Inventory2".Split (' ');

	public static void Setup ()
	{
		// Each entry's position is its scene number, and LoadLevelAsync finds scenes by these
		// names, so order and spelling must match what the scripts ask for.
		Application.levels = new (string, Action)[] {
			("Loading", Loading), ("Menu", Menu), ("FreeMode", Game), ("ChekpointMode", Game), ("CircleMode", Game)
		};
		// LoadLevel unloads every earlier object first, so calling Setup again starts from just
		// the loading scene.
		Application.LoadLevel (0);
	}

	static void Loading ()
	{
		Add<Loadings> ("Loadings");
		Add<GoogleAnalytics> ("GoogleAnalytics");
	}

	static void Menu ()
	{
		var menu = Add<MenuManager1> ("MenuManager");
		menu.Menu = Panel ("Menu");
		menu.Modes = Panel ("Modes");
		menu.GaragePanel = Panel ("GaragePanel");
		menu.EscapePanle = Panel ("EscapePanle");
		for (int i = 1; i <= 5; i++)
			new GameObject ("Van" + i);
		menu.DriveVan1 = new GameObject ("DriveVan1");
		menu.Locked1 = new GameObject ("Locked1");
		menu.LockDes = Add<UILabel> ("LockDes");
		var music = Add<MusicManager> ("MusicManager");
		music.gameObject.AddComponent<AudioSource> ();
		music.SoundOn = new GameObject ("SoundOn");
		music.SoundOff = new GameObject ("SoundOff");
		music.MusicOn = new GameObject ("MusicOn");
		music.MusicOff = new GameObject ("MusicOff");
	}

	static void Game ()
	{
		var gui = Add<GamePlayGui> ("GamePlayGui");
		gui.Pause = Panel ("Pause");
		gui.Gameover = Panel ("Gameover");
		gui.LevelComplet = Panel ("LevelComplet");
		// Every button starts at its from point, 500 to the left, so it is out of view until its
		// tween plays.
		for (int i = 0; i < buttons.Length; i++) {
			var tween = Add<TweenPosition> (buttons[i]);
			tween.from = new Vector3 (-500, 100 - 50 * (i % 4), 0);
			tween.to = new Vector3 (0, 100 - 50 * (i % 4), 0);
			tween.duration = 0.4f;
			tween.transform.localPosition = tween.from;
		}
		var weapons = Add<WeaponEquipment> ("WeaponEquipment");
		// Each public field declared on WeaponEquipment gets its own object, named after the
		// field, with a WeaponBehavior; SetValue throws unless the field's type accepts a
		// GameObject.
		foreach (var field in typeof (WeaponEquipment).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			field.SetValue (weapons, Add<WeaponBehavior> (field.Name).gameObject);
		Add<GunRotate> ("Gun");
		Add<DrawGizmos> ("Marker").transform.position = new Vector3 (2, 0, 5);
		var volume = Add<VolumeControl> ("VolumeControl");
		volume.gameObject.AddComponent<AudioSource> ();
		volume.Slider = Add<UISlider> ("Slider");
		Add<camfollow> ("Camera");
	}

	/// <summary>
	/// Awake runs inside AddComponent, before the caller assigns any fields; Start waits for the
	/// next frame, by which time they are set.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() => new GameObject (name).AddComponent<T> ();

	/// <summary>A hidden panel with a TweenAlpha from 0 to 1.</summary>
	static UIPanel Panel (string name)
	{
		var panel = Add<UIPanel> (name);
		panel.alpha = 0;
		// TweenAlpha runs from 0 to 1 by default, and 0.4 s is 24 frames at 1/60 s.
		panel.gameObject.AddComponent<TweenAlpha> ().duration = 0.4f;
		return panel;
	}

	/// <summary>Carries out one typed command, then runs a second of frames; false when it is unknown.</summary>
	public static bool Do (string command)
	{
		var word = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return false;
		string arg = word.Length > 1 ? word[1] : "";
		// Invariant culture keeps "0.3" parsing the same in any locale; with no argument, number
		// is false.
		bool number = float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		switch (word[0]) {
		case "Escape":
			// The key is held for exactly one frame, so only that frame's Update sees GetKey
			// return true.
			Input.held.Add (KeyCode.Escape);
			Engine.Frame ();
			Input.held.Remove (KeyCode.Escape);
			break;
		case "show":
		case "hide":
			// Find sees only active objects; an unknown name gives null, and the Object bool
			// conversion turns that into false.
			var tween = GameObject.Find (arg)?.GetComponent<TweenAlpha> ();
			if (!tween)
				return false;
			if (word[0] == "show")
				tween.PlayForward ();
			else
				tween.PlayReverse ();
			break;
		case "slider":
			var slider = GameObject.Find ("Slider")?.GetComponent<UISlider> ();
			if (!slider || !number)
				return false;
			slider.value = value;
			break;
		case "gizmos":
			Engine.Send ("OnDrawGizmos");
			break;
		case "wait":
			if (!number)
				return false;
			Engine.Run (value);
			break;
		default:
			// A bare word becomes a message, so "Garage" calls a Garage method on any active
			// behaviour; an argument or no receiver makes it unknown.
			if (arg != "" || !Engine.Send (word[0]))
				return false;
			break;
		}
		// 60 frames, enough for every 0.4 s tween to finish; "wait 2" thus advances three seconds
		// in all.
		Engine.Run (1);
		return true;
	}

	/// <summary>The loaded scene, ActiveVan, and a line for each active object with what its components show.</summary>
	public static string Screen ()
	{
		var lines = Engine.objects.Where (g => g.activeSelf).Select (g => "  " + g.name + string.Concat (g.GetComponents<Component> ().Select (Show)));
		return $"scene {Application.loadedLevel} {Application.loadedLevelName}, ActiveVan {MenuManager1.ActiveVan}\n" + string.Join ("\n", lines);
	}

	static string Show (Component c) => c switch {
		UIPanel panel => " alpha " + panel.alpha,
		UILabel label => $" \"{Regex.Replace (label.text, @"\s+", " ").Trim ()}\" {label.color}",
		UISlider slider => " slider " + slider.value,
		AudioSource audio => " volume " + audio.volume,
		TweenPosition tween => " at " + tween.transform.localPosition,
		GunRotate gun => " rotation " + gun.transform.eulerAngles,
		WeaponBehavior weapon => " haveWeapon " + weapon.haveWeapon,
		_ => ""
	};
}
