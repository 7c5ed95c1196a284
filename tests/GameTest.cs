using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boots the scenes as the start does and keeps what the engine stand-in prints.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Scenes.Add ();
		Console.SetOut (output);
		Engine.Boot ();
	}

	protected int Lines (string line)
	{
		return output.ToString ().Split ('\n').Count (l => l == line);
	}

	protected static GameObject Find (string name)
	{
		return Engine.Named (name);
	}

	protected static T Get<T> (string name) where T : Component
	{
		return Engine.Named (name).GetComponent<T> ();
	}

	protected static string Label (string name)
	{
		return Find (name).GetComponentInChildren<Text> ().text;
	}

	// A UI event, then one frame.
	protected static void Send (string name, string method, object arg = null)
	{
		Find (name).SendMessage (method, arg);
		Engine.Frame ();
	}

	// Down, up, then the frame that takes a load asked for on the way up.
	protected static void Key (KeyCode key)
	{
		Engine.Press (key);
		Engine.Frame ();
		Engine.Frame ();
		Engine.Frame ();
	}

	protected static void PlayLevel1 ()
	{
		Send ("MainMenu", "Play");
		Send ("LevelMenu", "GoToLevel", Get<Button> ("Level1"));
	}
}
