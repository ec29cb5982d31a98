// Stand-ins for 2D Toolkit's sprite, button, sprite animator and sprite collection: plain
// components with only the members that the game's scripts call; nothing is drawn.
using System;
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = Color.white;
	public int SortingOrder;
}

/// <summary>A click on an enabled button sends messageName to targetObject; the levels' layouts
/// set both, and the host does the clicking.</summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	public void Click()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimator : Behaviour
{
	public void Play() { Console.WriteLine("animation " + name + " play"); }
	public void Play(string clip) { Console.WriteLine("animation " + name + " " + clip); }
}

public class tk2dSpriteCollectionData { }
