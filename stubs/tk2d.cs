/*
 * Stand-in for 2D Toolkit (tk2d), which can't be had here: sprites, their collection, animators and
 * buttons, with what the scripts call. The art is missing, so one blank placeholder collection gives
 * each new sprite name the next id and keeps it; a sprite shows the name of the id it was set to.
 */
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData placeholder = new tk2dSpriteCollectionData();
	internal readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name))
			names.Add(name);
		return names.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public string spriteName { get; private set; }
	public tk2dSpriteCollectionData Collection => tk2dSpriteCollectionData.placeholder;

	public void SetSprite(int newSpriteId) => spriteName = Collection.names[newSpriteId];
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }
	public void Play() => Playing = true;
	public void Stop() => Playing = false;
}

// A tap on it, while enabled, sends its message to the level's scripts (the host's tap command).
public class tk2dButton : Behaviour
{
}
