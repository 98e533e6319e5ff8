// Stand-in for the engine's PlayerPrefs: values live in memory, and Save writes them as key=value
// lines to PlayerPrefs.txt in the working folder, which the next run reads back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = new ();

		static PlayerPrefs ()
		{
			if (File.Exists (file)) {
				foreach (var line in File.ReadAllLines (file)) {
					var pair = line.Split ('=', 2);
					if (pair.Length == 2)
						values[pair[0].Trim ()] = pair[1].Trim ();
				}
			}
		}

		public static int GetInt (string key) => int.TryParse (GetString (key), out var v) ? v : 0;

		public static float GetFloat (string key, float defaultValue = 0) => float.TryParse (GetString (key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;

		public static string GetString (string key) => values.GetValueOrDefault (key, "");

		public static void SetInt (string key, int value) => values[key] = value.ToString (CultureInfo.InvariantCulture);

		public static void SetFloat (string key, float value) => values[key] = value.ToString (CultureInfo.InvariantCulture);

		public static void SetString (string key, string value) => values[key] = value;

		public static void DeleteAll () => values.Clear ();

		public static void Save () => File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
	}
}
