/*
 * Runs the engine repair level as a fixed chain of five tool steps (blower, welder, oil bottle,
 * water bottle, wires), kept in order by counters and flags on GameManager.Instance. Start resets
 * that state and enables the first button. A button tap arrives as a tabbed_ message, which turns
 * the button off and tweens the tool to the tool spot. Each tween's oncomplete calls
 * dragOn_Objects, which sets the step's flag, points the arrow at the tool and makes the tool
 * draggable. When a step ends, move_Outside tweens the tool away and its oncomplete, btn_On,
 * enables the next button; Update closes the welder step and wires_Connected ends the level.
 */
using UnityEngine;

public class EngineRepair : MonoBehaviour {

	/// <summary>
	/// Moves the one shared arrow to (pX, pY). It is made transparent while its tweens and any
	/// earlier arrow effect of either direction are removed, then it gets a fresh DownArrowEffect
	/// and is shown again.
	/// </summary>
	public void downArrow (float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}

	void Start()
	{
		// Both counters start at 0, so btn_On enables btn1 and the first dragOn_Objects hands out
		// the blower.
		GameManager.Instance.counter_ForEngine = 0;
		GameManager.Instance.counter_ForEngineBtn = 0;
		GameManager.Instance.flag_ForEObjects = false;
		GameManager.Instance.flag_ForOilBottle = false;
		GameManager.Instance.flag_ForWaterBottle = false;
		GameManager.Instance.flag_ForTerminals = false;
		GameManager.Instance.counter_ForWires = 0;

		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		// A zero scale keeps the flame invisible.
		GameObject.Find("flame").transform.localScale = new Vector3(0f,0f,0f);
		btn_On();
	}

	// btn1..btn5 in turn: blower, welder, oil bottle, water bottle, wires.
	private void btn_On()
	{
		// The button counter names the button: 0 gives btn1 and 4 gives btn5. From 5 on nothing is
		// enabled, but the counter still rises.
		if(GameManager.Instance.counter_ForEngineBtn < 5)
		{
			GameObject button = GameObject.Find("btn" + (GameManager.Instance.counter_ForEngineBtn + 1));
			button.AddComponent<ScaleBtnEffect>();
			button.GetComponent<tk2dButton>().enabled = true;
		}
		GameManager.Instance.counter_ForEngineBtn ++;
	}

	private void btn_Off(string name)
	{
		Destroy(GameObject.Find(name).GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find(name));
		GameObject.Find(name).GetComponent<tk2dButton>().enabled = false;
	}

	// The tools' spot, where EngineRepairDrag puts a tool back when it is let go.
	private void tool_ComeInside(string btn, string tool)
	{
		Debug.Log("tool_ComeInside " + tool);
		btn_Off(btn);
		// After a 1 s tween to the tool spot, dragOn_Objects runs on this script's object (the
		// oncompletetarget) and starts the step that counter_ForEngine points at.
		iTween.MoveTo(GameObject.Find(tool),iTween.Hash("x",-3.960103f,"y",-2.515777f,"time",1f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","dragOn_Objects","oncompletetarget",gameObject));
	}

	private void tabbed_OnBlowerBtn()
	{
		tool_ComeInside("btn1", "blower");
	}

	private void tabbed_OnWeldingBtn()
	{
		tool_ComeInside("btn2", "welder");
	}

	private void tabbed_OnOilBtn()
	{
		tool_ComeInside("btn3", "oil_bottle");
	}

	private void tabbed_OnWaterBtn()
	{
		tool_ComeInside("btn4", "water_bottle");
	}

	// The wires are already in place.
	private void tabbed_OnWireBtn()
	{
		btn_Off("btn5");
		dragOn_Objects();
	}

	private void dragOn_Objects()
	{
		// counter_ForEngine picks the step and is raised only at the end, so each call runs one
		// branch: 0 blower, 1 welder, 2 oil bottle, 3 water bottle, 4 wire1, 5 wire2. For wires,
		// tabbed_OnWireBtn makes the call at 4 and the end of move_wire2Inside makes it at 5.
		if(GameManager.Instance.counter_ForEngine == 0)
		{
			GameManager.Instance.flag_ForEObjects = true;
			drag_Tool("blower");
		}
		if(GameManager.Instance.counter_ForEngine == 1)
		{
			GameManager.Instance.flag_ForWelder = true;
			drag_Tool("welder");
		}
		if(GameManager.Instance.counter_ForEngine == 2)
		{
			GameManager.Instance.flag_ForOilBottle = true;
			drag_Tool("oil_bottle");
		}
		if(GameManager.Instance.counter_ForEngine == 3)
		{
			GameManager.Instance.flag_ForWaterBottle = true;
			drag_Tool("water_bottle");
		}
		if(GameManager.Instance.counter_ForEngine == 4)
		{
			GameManager.Instance.flag_ForTerminals = true;
			GameManager.Instance.counter_ForWires = 0;
			drag_Tool("wire1");
		}
		if(GameManager.Instance.counter_ForEngine == 5)
		{
			drag_Tool("wire2");
			GameManager.Instance.counter_ForWires = 1;
		}
		GameManager.Instance.counter_ForEngine ++;
	}

	private void drag_Tool(string tool)
	{
		Vector3 position = GameObject.Find(tool).transform.position;
		// The arrow goes one unit above the tool, so a tool at the spot (-3.96, -2.52) gets it at
		// (-3.96, -1.52).
		downArrow(position.x, position.y + 1f);
		GameObject.Find(tool).AddComponent<EngineRepairDrag>();
	}

	// Off-screen, where the welder starts.
	private void move_Outside(string tool)
	{
		// Once the tool is out, btn_On enables the next step's button.
		iTween.MoveTo(GameObject.Find(tool),iTween.Hash("x",-8f,"y",-2.515777f,"time",1f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","btn_On","oncompletetarget",gameObject));
	}

	public void move_BlowerOutside()
	{
		move_Outside("blower");
	}

	private void pour_Bottle(string bottle, string oncomplete)
	{
		// Tips the bottle to 100 degrees about z over 1 s, then calls oncomplete (a
		// move_...Outside method) on this object. Pouring therefore chains rotate, move out, then
		// btn_On.
		iTween.RotateTo(GameObject.Find(bottle),iTween.Hash("z",100f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",oncomplete,"oncompletetarget",gameObject));
	}

	public void move_RotateOilBottle()
	{
		pour_Bottle("oil_bottle", "move_OilBottleOutside");
	}

	private void move_OilBottleOutside()
	{
		move_Outside("oil_bottle");
	}

	public void move_RotatewaterBottle()
	{
		pour_Bottle("water_bottle", "move_waterBottleOutside");
	}

	private void move_waterBottleOutside()
	{
		move_Outside("water_bottle");
	}

	// counter_ForWires goes to 1 only when wire2 is in: EngineRepairDrag tests it again right after this call.
	public void move_wire2Inside()
	{
		iTween.MoveTo(GameObject.Find("wire2"),iTween.Hash("x",0.9f,"y",1.5546f,"time",1f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","dragOn_Objects","oncompletetarget",gameObject));
	}

	// The last wire is on.
	public void wires_Connected()
	{
		Debug.Log("wires_Connected");
		// Clearing flag_ForTerminals ends the wire step. next_btn then slides in over 1 s so it
		// can be tapped for tabbed_nextForLevel5.
		GameManager.Instance.flag_ForTerminals = false;
		GameObject.Find("estar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("estar2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("estar1").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next_btn"),iTween.Hash("x",3.039899f,"y",1.092002f,"time",1f,"easetype",iTween.EaseType.easeOutExpo));
	}

	private void tabbed_nextForLevel5()
	{
		Debug.Log("tabbed_next_btn");
		// In the example's level table, level 5 builds TruckColoring.
		Application.LoadLevel(5);
	}

	void Update ()
	{
		// Polls every frame while the welder step is on. The crack's alpha must fall strictly
		// below 0, so an alpha of exactly 0 does not end the step.
		if(GameManager.Instance.flag_ForWelder)
		{
			if(GameObject.Find("crack").GetComponent<tk2dSprite>().color.a <0)
			{
				// The flag is cleared first so this ending runs once. Removing the drag script and
				// collider stops dragging and further trigger contact before the welder tweens out
				// and btn_On enables btn3.
				GameManager.Instance.flag_ForWelder = false;
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);

				Destroy(GameObject.Find("welder").GetComponent<EngineRepairDrag>());
				Destroy(GameObject.Find("welder").GetComponent<BoxCollider>());

				GameObject.Find("welder").GetComponent<AudioSource>().Stop();

				GameObject.Find("sstar4").GetComponent<ParticleSystem>().Play();
				GameObject.Find("sstar4").GetComponent<AudioSource>().Play();

				move_Outside("welder");
			}
		}
	}
}
