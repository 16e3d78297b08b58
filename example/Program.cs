// The start: does Unity's part for the game's scripts. It loads the main menu, then takes the
// player's commands, one a line, until quit or the end of input (README lists them).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Player.Start();
		Engine.Frame();
		while (true)
		{
			if (!Console.IsInputRedirected)
				Console.Write("> ");
			string line = Console.ReadLine();
			if (line == null || !Player.Command(line))
				break;
		}
	}
}

public static class Player
{
	static GameObject pressed;

	// Loads level 0; its scripts start with the first frame.
	public static void Start()
	{
		pressed = null;
		Engine.LevelTable = Levels.Build;
		Engine.Load(0);
	}

	// Runs one command to the end of the frame it happens in; false on quit.
	public static bool Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0, seconds = 0;
		int n = 0;
		bool read = w.Length == 0 || w[0] switch
		{
			"tap" => w.Length == 3 || w.Length == 4 && int.TryParse(w[3], out n),
			"press" => w.Length == 2,
			"move" => w.Length == 4 && Number(w[1], out x) && Number(w[2], out y) && Number(w[3], out seconds),
			"release" or "quit" => w.Length == 1,
			"wait" => w.Length == 2 && Number(w[1], out seconds),
			"add" => w.Length == 3 || w.Length == 5 && Number(w[4], out x),
			"show" => w.Length <= 2,
			_ => false
		};
		if (!read)
			Console.WriteLine("can't read \"" + line + "\": tap BUTTON MESSAGE [N], press NAME, move X Y SECONDS, release, wait SECONDS, add NAME SCRIPT [FIELD VALUE], show [NAME], quit");
		else if (w.Length > 0)
			switch (w[0])
			{
				case "tap": Tap(w[1], w[2], w.Length == 4 ? n : null); break;
				case "press": Press(w[1]); break;
				case "move": Move(x, y, seconds); break;
				case "release": Release(); break;
				case "wait": Frames(seconds); break;
				case "add": Add(w[1], w[2], w.Length == 5 ? w[3] : null, x); break;
				case "show": Show(w.Length == 2 ? w[1] : null); break;
				case "quit": return false;
			}
		return true;
	}

	static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	static int Count(float seconds) => Math.Max(1, (int)Math.Round(seconds / Engine.Step));

	static void Frames(float seconds)
	{
		for (int i = Count(seconds); i > 0; i--)
			Engine.Frame();
	}

	// As a tk2dButton on the button would: its message to every object of the level, unless it is disabled.
	static void Tap(string button, string message, object value)
	{
		if (!GameObject.Find(button).GetComponent<tk2dButton>().enabled)
		{
			Console.WriteLine(button + " is disabled");
			return;
		}
		foreach (GameObject o in Engine.Objects.ToList())
			o.SendMessage(message, value);
		Engine.Frame();
	}

	// Only an object with a collider takes mouse events.
	static void Press(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o.GetComponent<Collider>() == null)
		{
			Console.WriteLine(name + " takes no mouse events");
			return;
		}
		pressed = o;
		Input.mousePosition = o.transform.position;
		o.SendMessage("OnMouseDown");
		Engine.Frame();
	}

	static void Move(float x, float y, float seconds)
	{
		Vector3 from = Input.mousePosition;
		int frames = Count(seconds);
		for (int i = 1; i <= frames; i++)
		{
			Input.mousePosition = from + (new Vector3(x, y, 0) - from) * ((float)i / frames);
			pressed?.SendMessage("OnMouseDrag");
			Engine.Frame();
		}
	}

	static void Release()
	{
		pressed?.SendMessage("OnMouseUp");
		pressed = null;
		Engine.Frame();
	}

	// FIELD, if given, is a public float field that gets VALUE, as a scene's inspector would set it.
	static void Add(string name, string script, string field, float value)
	{
		Type type = typeof(GameManager).Assembly.GetType(script);
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)) || type.GetConstructor(Type.EmptyTypes) == null)
		{
			Console.WriteLine("no script " + script + " to add");
			return;
		}
		FieldInfo info = field == null ? null : type.GetField(field, BindingFlags.Public | BindingFlags.Instance);
		if (field != null && info?.FieldType != typeof(float))
		{
			Console.WriteLine(script + " has no public float field " + field);
			return;
		}
		Component added = GameObject.Find(name).AddComponent(type);
		info?.SetValue(added, value);
		Engine.Frame();
	}

	// What the screen would show: one line an object.
	static void Show(string name)
	{
		Console.WriteLine("level " + Engine.Level);
		foreach (GameObject o in Engine.Objects.Where(o => name == null || o.name == name))
		{
			Transform t = o.transform;
			string line = o.name + (o.activeSelf ? " active" : " inactive") + " at " + V(t.position) + " scale " + V(t.localScale) + " rotation " + F(t.eulerAngles.z);
			foreach (Component c in o.GetComponents<Component>())
				line += c switch
				{
					tk2dSprite s => " sprite " + (s.spriteName ?? "-") + " alpha " + F(s.color.a) + " order " + s.SortingOrder,
					Renderer r => " order " + r.sortingOrder + " offset " + V(r.sharedMaterial.GetTextureOffset("_MainTex")),
					AudioSource a => " audio " + (a.isPlaying ? "playing" : "stopped"),
					ParticleSystem p => " particles " + (p.isPlaying ? "playing" : "stopped"),
					tk2dSpriteAnimator a => " animation " + (a.Playing ? "playing" : "stopped"),
					tk2dButton b => " button " + (b.enabled ? "enabled" : "disabled"),
					_ => ""
				};
			string[] scripts = o.GetComponents<MonoBehaviour>().Select(b => b.GetType().Name).Distinct().ToArray();
			Console.WriteLine(line + (scripts.Length > 0 ? " scripts " + string.Join(",", scripts) : ""));
		}
	}

	static string F(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);

	static string V(Vector3 v) => "(" + F(v.x) + ", " + F(v.y) + ")";
}
