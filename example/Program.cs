/*
 * Runs the game from the console: it registers the scenes and prefabs, boots into scene 0, and
 * then reads one command per line until input ends or a script calls Application.Quit. Command
 * looks up the named object, applies the change, and usually advances the engine so that scripts
 * react. Any exception a command throws is caught in Main and reported with its line, so a bad
 * command does not end the loop. ShowScene, Show and Value print the current state.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torberel.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console start: boots the main menu, then takes one command a line until end of input or Quit.
/// Each command but wait, pref, keys and show is followed by one frame.
/// </summary>
static class Program
{
	static void Main ()
	{
		Scenes.Add ();
		Engine.Boot ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try {
				// rest is the trimmed text after the command word, so in "show Main Camera" the
				// name keeps its space, while w[1] would be just "Main".
				if (words.Length > 0)
					Command (words, line.Trim ().Substring (words [0].Length).Trim ());
			} catch (Exception) {
				// Reached by a missing word, a word that is not a number or key, or a name with no
				// object, since Named then gives null.
				Console.WriteLine ("cannot do: " + line);
			}
		}
	}

	static void Command (string[] w, string rest)
	{
		// Looked up for every command that has a second word, even where that word is a number or
		// key; no match just gives null.
		GameObject go = w.Length > 1 ? Engine.Named (w [1]) : null;
		switch (w [0]) {
		case "wait":
			Engine.Run (Number (w [1]));
			return;
		case "key":
			// With the frame at the end this runs two frames: the first moves the key from queued
			// to down, the second from down to up.
			Engine.Press ((KeyCode)Enum.Parse (typeof (KeyCode), w [1], true));
			Engine.Frame ();
			break;
		case "send":
			go.SendMessage (w [2], w.Length > 3 ? Arg (w [3]) : null);
			break;
		case "toggle":
			go.GetComponent<Toggle> ().isOn = !go.GetComponent<Toggle> ().isOn;
			break;
		case "active":
			go.SetActive (w [2] == "on");
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (w [1]), 0, 0);
			break;
		case "move":
			go.transform.position = new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
			break;
		case "speed":
			go.rigidbody.velocity = new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
			break;
		case "hit":
			GameObject other = Engine.Named (w [2]);
			go.SendMessage ("OnControllerColliderHit", new ControllerColliderHit { gameObject = other });
			go.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			break;
		case "enter":
			go.SendMessage ("OnTriggerEnter", Engine.Named (w [2]).collider);
			break;
		case "pref":
			int value;
			// Whole numbers are kept as int and anything else as string: "pref best 12" stores 12,
			// but "pref best 1.5" stores the text "1.5".
			if (int.TryParse (w [2], out value))
				PlayerPrefs.SetInt (w [1], value);
			else
				PlayerPrefs.SetString (w [1], w [2]);
			return;
		case "keys":
			TorberelSettings.AndroidApiKey = w [1];
			TorberelSettings.IosApiKey = w [2];
			Console.WriteLine ("Android key valid " + TorberelSettings.IsValidAndroidApikey + ", iOS key valid " + TorberelSettings.IsValidIosApikey
				+ ", pair valid " + TorberelSettings.IsValidAllMobileApikey);
			Console.WriteLine ("plugin " + TorberelSdkVersion.PluginVersion + ", Android SDK " + TorberelSdkVersion.AndroidSdkVersion
				+ ", iOS SDK " + TorberelSdkVersion.IosSdkVersion);
			return;
		case "show":
			if (rest == "")
				ShowScene ();
			else
				Show (Engine.Named (rest), "");
			return;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			return;
		}
		Engine.Frame ();
	}

	// A UI event's argument: true/false, a number, or the object whose Button is passed.
	static object Arg (string word)
	{
		bool flag;
		int whole;
		float number;
		// Order decides the type: "3" becomes the int 3 and never a float, "2.5" becomes a float,
		// and any other word becomes an object's Button.
		if (bool.TryParse (word, out flag))
			return flag;
		if (int.TryParse (word, out whole))
			return whole;
		if (float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return number;
		return Engine.Named (word).GetComponent<Button> ();
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void ShowScene ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture)
			+ ", audio volume " + AudioListener.volume + (AudioListener.pause ? " paused" : ""));
		foreach (var pref in Engine.Prefs.OrderBy (p => p.Key))
			Console.WriteLine ("  " + pref.Key + " " + Convert.ToString (pref.Value, CultureInfo.InvariantCulture));
	}

	static void Show (GameObject go, string indent)
	{
		Console.WriteLine (indent + go.name + (go.activeInHierarchy ? " active" : " inactive") + ", tag " + go.tag + ", position " + go.transform.position);
		foreach (Component component in go.GetComponents<Component> ())
			foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
				Console.WriteLine (indent + "  " + component.GetType ().Name + "." + field.Name + " " + Value (field.GetValue (component)));
		foreach (Transform child in go.transform)
			Show (child.gameObject, indent + "  ");
	}

	static string Value (object value)
	{
		Array array = value as Array;
		// Arrays print each element's ToString, so ClickClips shows as [pause1, pause2]; a null
		// value prints as empty text.
		return array == null ? Convert.ToString (value, CultureInfo.InvariantCulture) : "[" + string.Join (", ", array.Cast<object> ()) + "]";
	}
}
