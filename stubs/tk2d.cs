// Stand-in for the 2D Toolkit plug-in (tk2d): sprites, their collections, buttons and sprite
// animators, as far as the game's scripts, the player and ../shared/DESIGN.md need them. The art is
// blank: a sprite is only its colour, sorting order and sprite id.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	// A blank collection: id 0 is the sprite's own blank art, and a name gets the next id the
	// first time it is asked for.
	readonly List<string> names = new List<string> { "" };

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name)) names.Add(name);
		return names.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public readonly tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public int spriteId;

	public int SortingOrder {
		get => GetComponent<Renderer>().sortingOrder;
		set => GetComponent<Renderer>().sortingOrder = value;
	}

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dButton : Behaviour
{
	/// <summary>The method to call; the button's object name when not set.</summary>
	public string messageName;

	/// <summary>A tap: sends the message to the scene script's object while the button is enabled.</summary>
	public void Tap()
	{
		if (enabled && Host.Scene != null) Host.Scene.SendMessage(messageName ?? name);
	}
}

public class tk2dSpriteAnimator : Component
{
	public void Play() { }
	public void Stop() { }
}
