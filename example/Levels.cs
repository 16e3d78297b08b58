// The level table, the scenes' part: what each level holds beyond blank objects (shared/DESIGN.md).
using System.Reflection;
using UnityEngine;

public static class Levels
{
	public static void Build(int level)
	{
		switch (level)
		{
			case 0:
				Script<MainMenu>("MainMenu");
				TsAdsManager ads = Script<TsAdsManager>("TsAdsManager");
				ads.PSBannerID = "example-banner-id";
				ads.PSInterstitialID = "example-interstitial-id";
				ads.PSUnityID = "example-unity-game-id";
				ads.GooglePackage = "com.example.trucks";
				ads.APBannerID = "example-ios-banner-id";
				ads.APInterstitialID = "example-ios-interstitial-id";
				ads.APUnityID = "example-ios-unity-game-id";
				ads.AppleURL = "itms-apps://example.invalid/trucks";
				ads.BannerPosition = AMPosition.Bottom;
				ads.GameAccount = AccountName.JalvaNex;
				break;
			case 1:
				Script<TruckSelection>("TruckSelection");
				break;
			case 2:
				Script<MonsterWash>("MonsterWash");
				Disabled("btn1", "btn2", "btn3");
				break;
			case 3:
				Script<MonsterRepair>("MonsterRepair");
				Welder("collider", 6.3967f, -0.91f);
				Disabled("btn1", "btn2", "btn3", "pump_handle");
				GameObject.Find("c1").AddComponent<BoxCollider>();
				GameObject.Find("c3").AddComponent<BoxCollider>();
				break;
			case 4:
				Script<EngineRepair>("EngineRepair");
				Welder("collider_ForEngine", -8f, -2.515777f);
				Disabled("btn1", "btn2", "btn3", "btn4", "btn5");
				GameObject.Find("crack").AddComponent<BoxCollider>();
				break;
			case 5:
				Script<TruckColoring>("TruckColoring");
				break;
			case 6:
				Script<TruckStickering>("TruckStickering");
				break;
		}
	}

	// The script on its object; each public GameObject field it leaves empty gets an object named after the field.
	static T Script<T>(string name) where T : MonoBehaviour
	{
		T script = GameObject.Find(name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
				field.SetValue(script, GameObject.Find(field.Name));
		return script;
	}

	// The buttons that the level's script enables itself.
	static void Disabled(params string[] buttons)
	{
		foreach (string button in buttons)
			GameObject.Find(button).GetComponent<tk2dButton>().enabled = false;
	}

	// The welder starts off-screen, away from the cracks at the origin; its trigger child fades them.
	static void Welder(string trigger, float x, float y)
	{
		GameObject welder = GameObject.Find("welder");
		welder.transform.position = new Vector3(x, y, 0);
		GameObject child = GameObject.Find(trigger);
		child.transform.parent = welder.transform;
		child.AddComponent<BoxCollider>();
		child.AddComponent<CollisionScript>();
	}
}
