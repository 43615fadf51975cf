// The host's part of Unity for one story level: it loads the level, builds the objects that the
// level's scripts look up by name and tag (what Unity's scene file would hold), and delivers
// touches and button presses. Art and sound are left out: a sprite or a sound is a blank object.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Level
{
	public const string Name = "Stage01";
	public static readonly string[] Scenes = { "Intro", "MainStage", Name, "Survival", "Corto02" };

	/// <summary>Unloads everything, then loads the level, which builds it; its scripts start on the next frame.</summary>
	public static void Open()
	{
		Engine.Reset();
		Engine.ScenesInBuild = new List<string>(Scenes);
		SceneManager.sceneLoaded += OnLoaded;
		SceneManager.LoadScene(Name);
		Engine.Frame(0);
	}

	private static void OnLoaded(Scene scene, LoadSceneMode mode)
	{
		if (scene.name == Name) Build();
	}

	public static GameObject Add(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float z = 0)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform);
		if (x != 0 || z != 0) go.AddComponent<IsoTransform>().Position = new Vector3(x, 0, z);
		return go;
	}

	private static GameObject Collider(string name, string tag, GameObject parent = null, float x = 0)
	{
		GameObject go = Add(name, tag, parent, x);
		go.AddComponent<Collider2D>();
		return go;
	}

	public static void Build()
	{
		Add("Sorting").AddComponent<HeuristicSorting>();

		GameObject saves = Add("SavesGame", "Save");
		saves.AddComponent<SaveData>();
		var audio = saves.AddComponent<AudioManager>();
		foreach (FieldInfo field in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
			field.SetValue(audio, saves.AddComponent<AudioSource>());

		GameObject santa = Collider("Santa", "Player");
		santa.AddComponent<Animator>();
		santa.AddComponent<IsoTransform>().Position = new Vector3(0, 0, 0);
		Add("CameraPoint", "CameraPoint", santa);
		Add("Main Camera", "Camera").AddComponent<LevelCamera>();
		Add("FinalPoint", "FinalPoint", null, 40);

		foreach (string text in new[] { "Sword_Text", "Shield_Text", "Coins_Text" })
			Add(text).AddComponent<Text>();
		GameObject timer = Add("Timer");
		timer.AddComponent<TimerView>().timerText = timer.AddComponent<Text>();
		Add("PanelDead");
		GameObject panelPause = Add("PanelPause");
		panelPause.SetActive(false);
		Add("Button_Pause").AddComponent<Pause>().PanelPause = panelPause;

		string[] groups = { "1.1", "1.2", "1.3", "2.1", "3.1" };
		for (int i = 0; i < groups.Length; i++)
		{
			GameObject spectre = Add("Spectre " + groups[i], "Enemy", Add("Spectres " + groups[i]), 12 + 4 * i);
			spectre.AddComponent<Animator>();
			Collider("collider_" + groups[i] + (i < 3 ? "" : "_1"), "Enemy_col", spectre);
			GameObject intersections = Add("Intersection_Colliders_" + (i + 1));
			Collider("Intersection_" + (i + 1), "Intersection", intersections, 30 + 2 * i);
		}

		Collider("Coins", "Coins", null, 3);
		Collider("Wooden_Sword", "Wooden_Sword", null, 5);
		Collider("Wooden_Shield", "Wooden_Shield", null, 7);
		Collider("Gift", "Gift", null, 9).AddComponent<regalo>();
		Collider("Checkpoint", "Checkpoint", null, 1).AddComponent<DestroyChelpoint>();

		GameObject video = Add("VerVideo");
		video.AddComponent<CheckPointSystem>();
		video.AddComponent<AdManager>();

		GameObject youWin = Add("YouWin");
		youWin.SetActive(false);
		EndLevel end = Collider("EndLevel", "EndLevel", null, 40).AddComponent<EndLevel>();
		end.winImage = youWin;
		end.level = 2;

		Add("Buttons").AddComponent<ButtonView>();
		Add("Input").AddComponent<InputView>();
		Add("StrangeInitializer").AddComponent<StrangeInitializer>();
	}

	/// <summary>Reports two objects touching, as the physics would: OnTriggerEnter2D on both, each with the other's collider.</summary>
	public static void Touch(GameObject a, GameObject b)
	{
		a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
		b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
	}

	/// <summary>A button press: calls the public method on the first of the object's components that has it; false when none has.</summary>
	public static bool Click(GameObject target, string method, params string[] arguments)
	{
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
			if (found == null || found.GetParameters().Length != arguments.Length) continue;
			found.Invoke(script, arguments);
			return true;
		}
		return false;
	}
}
