// Stand-in for the Unity player: loads level 0, then reads commands one a line until input ends or
// the game quits, running frames between them. The levels' objects come from ../levels.txt.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Begin();
		Run(Console.In);
	}

	/// <summary>Loads level 0 and runs its first frame.</summary>
	public static void Begin()
	{
		Engine.LevelBuilder = Levels.Build;
		Engine.quit = false;
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	public static void Run(TextReader input)
	{
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				Command(words);
			}
			catch (FormatException)
			{
				Console.WriteLine("wrong command: " + line);
			}
		}
	}

	static void Command(string[] w)
	{
		if (w[0] == "wait" && w.Length == 2)
		{
			Frames((int)Math.Round(Number(w[1]) * 60));
			return;
		}
		if (w[0] == "key" && w.Length == 3)
		{
			KeyCode key;
			if (!Enum.TryParse(w[1], out key)) throw new FormatException();
			Engine.SetKey(key, true);
			Frames((int)Number(w[2]));
			Engine.SetKey(key, false);
			return;
		}
		if (w.Length < 2 || w[0] != "click" && w[0] != "drag" && w[0] != "show") throw new FormatException();
		GameObject target = GameObject.Find(w[1]);
		if (target == null)
		{
			Console.WriteLine("no object " + w[1]);
			return;
		}
		if (w[0] == "show")
			Show(target);
		else if (w[0] == "click")
			Click(target);
		else if (w.Length == 4 || w.Length == 5)
			Drag(target, new Vector3(Number(w[2]), Number(w[3]), 0f), w.Length == 5 ? (int)Number(w[4]) : 0);
		else
			throw new FormatException();
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	static void Click(GameObject target)
	{
		tk2dButton button = target.GetComponent<tk2dButton>();
		if (button == null)
		{
			Console.WriteLine("no button on " + target.name);
			return;
		}
		Engine.Click(button.Click);
		Frames(1);
	}

	/// <summary>Presses the mouse on the object, moves it over ten frames so that the object comes to
	/// the spot, holds it there for hold more frames and releases it.</summary>
	static void Drag(GameObject target, Vector3 spot, int hold)
	{
		if (target.GetComponent<Collider>() == null)
		{
			Console.WriteLine("no collider on " + target.name);
			return;
		}
		Vector3 start = target.transform.position;
		Input.mousePosition = Camera.main.WorldToScreenPoint(start);
		Engine.Press(target);
		Frames(1);
		for (int i = 1; i <= 10; i++)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(Vector3.Lerp(start, spot, i / 10f));
			Frames(1);
		}
		Frames(hold);
		Engine.Release();
		Frames(1);
	}

	static void Show(GameObject target)
	{
		tk2dSprite sprite = target.GetComponent<tk2dSprite>();
		tk2dButton button = target.GetComponent<tk2dButton>();
		Transform parent = target.transform.parent;
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at {1} alpha {2} button {3} children {4} parent {5}",
			target.name, target.transform.position, sprite == null ? "-" : sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture),
			button == null ? "-" : button.enabled ? "on" : "off", target.transform.childCount, parent == null ? "-" : parent.name));
	}
}
