// Makes a level's objects from the levels' layouts (../levels.txt), which stand in for the Unity
// scene files. A line: name, tag, world x and y, parent, component class names, then name=value
// for the public fields the scene editor would set (active=false leaves the object inactive, alpha=A
// sets its sprite's starting alpha).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	static string[] lines;

	public static void Build(int level)
	{
		if (lines == null) lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "levels.txt"));
		var made = new Dictionary<string, GameObject>();
		var fields = new List<(GameObject, string)>();
		int at = Array.IndexOf(lines, "level " + level) + 1;
		for (; at > 0 && at < lines.Length && !lines[at].StartsWith("level "); at++)
		{
			string[] w = lines[at].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length < 5 || w[0].StartsWith("#")) continue;
			GameObject o = new GameObject(w[0]);
			if (w[1] != "-") o.tag = w[1];
			o.transform.position = new Vector3(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture), 0f);
			if (w[4] != "-") o.transform.parent = made[w[4]].transform;
			made[w[0]] = o;
			foreach (string word in w.Skip(5))
			{
				if (word.Contains('=')) fields.Add((o, word));
				else o.AddComponent(Script(word));
			}
		}
		foreach ((GameObject o, string word) in fields)
		{
			string key = word.Substring(0, word.IndexOf('=')), value = word.Substring(key.Length + 1);
			if (key == "active")
			{
				o.SetActive(bool.Parse(value));
				continue;
			}
			if (key == "alpha")
			{
				o.GetComponent<tk2dSprite>().color.a = float.Parse(value, CultureInfo.InvariantCulture);
				continue;
			}
			foreach (Component c in o.GetComponents<Component>())
			{
				FieldInfo f = c.GetType().GetField(key);
				if (f != null) f.SetValue(c, f.FieldType == typeof(GameObject) ? made[value] : value);
			}
		}
	}

	static Type Script(string name)
	{
		return typeof(mainmenu).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType(name)
			?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);
	}
}
