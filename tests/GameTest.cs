// Drives the game as the example does: its level table and its commands, one a line.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in holds one scene and the game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	// A new game: the main menu loaded, its scripts not yet started.
	protected GameTest()
	{
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		TsAdsManager.FirstTimeFlag = false;
		Application.platform = RuntimePlatform.Android;
		Console.SetOut(output);
		Player.Start();
	}

	public void Dispose() => Console.SetOut(console);

	protected string Output => output.ToString();

	protected static void Play(string commands)
	{
		foreach (string line in commands.Split('\n'))
			Player.Command(line.Trim());
	}

	// From the main menu to the wash level with the truck, then on to the level.
	protected static void Reach(int level, int truck = 1)
	{
		Play($"wait 0.1\ntap play play_game\nwait 0.1\ntap truck selected_truck {truck}\nwait 0.1");
		if (level > 2)
		{
			Application.LoadLevel(level);
			Play("wait 0.1");
		}
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static tk2dSprite Sprite(string name) => Find(name).GetComponent<tk2dSprite>();

	protected static bool Enabled(string button) => Find(button).GetComponent<tk2dButton>().enabled;

	protected static void AssertAt(string name, float x, float y)
	{
		Vector3 position = Find(name).transform.position;
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
	}
}
