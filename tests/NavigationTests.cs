/*
 * Menu and scene scripts are exercised here: level indicators reading the save, scripts that
 * switch scenes after set delays, and pause and tutorial control of Time.timeScale. It also covers
 * the score reset and scene restarts, the shake and distance effects, and an object kept across
 * scene loads. The constructor registers the level's scene list so named loads can resolve, and
 * Script<T> builds a script on its own object before each call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class NavigationTests : GameTest
{
	public NavigationTests()
	{
		// Registering Level.Scenes as the build list is what lets the loads below find "Stage03",
		// "Intro", "Corto02" and the rest.
		Engine.ScenesInBuild = new List<string>(Level.Scenes);
	}

	private static string Scene { get { return SceneManager.GetActiveScene().name; } }

	/// <summary>
	/// The component sits on a new object named after its type, and one frame runs before the
	/// caller uses it.
	/// </summary>
	private static T Script<T>() where T : MonoBehaviour
	{
		T script = Object(typeof(T).Name).AddComponent<T>();
		Engine.Frame();
		return script;
	}

	[Fact]
	public void LevelIndicatorUnlocksTheLevelsReached()
	{
		// With level 2 saved, the level 2 button gets the unlocked sprite and takes raycasts,
		// while level 3 gets the locked sprite and does not.
		WriteSave(level: 2);
		Object("SavesGame", "Save").AddComponent<SaveData>();
		Sprite locked = new Sprite(), unlocked = new Sprite();
		var images = new List<Image>();
		foreach (int level in new[] { 2, 3 })
		{
			GameObject button = Object("Level " + level);
			images.Add(button.AddComponent<Image>());
			LevelIndicator indicator = button.AddComponent<LevelIndicator>();
			(indicator.Level, indicator.Locked, indicator.Unlocked) = (level, locked, unlocked);
		}
		Engine.Frame();
		Assert.True(images[0].raycastTarget);
		Assert.Same(unlocked, images[0].sprite);
		Assert.False(images[1].raycastTarget);
		Assert.Same(locked, images[1].sprite);
	}

	[Fact]
	public void ScriptsLoadScenesByNameAndIndex()
	{
		SceneEmision emision = Object("Loader").AddComponent<SceneEmision>();
		emision.loadingText = Object("Loading text").AddComponent<Text>();
		emision.LoadingGame = Object("Loading game");
		emision.LoadingGame.SetActive(false);
		Engine.Frame();
		// Stage03 shows the loading object at once but switches scene only between 0.9 s and 1.1 s
		// later.
		Assert.Equal(" ... ", emision.loadingText.text);
		emision.Stage03();
		Assert.True(emision.LoadingGame.activeSelf);
		Engine.Run(0.9f);
		Assert.NotEqual("Stage03", Scene);
		Engine.Run(0.2f);
		Assert.Equal("Stage03", Scene);

		Script<LevelManager>().loadSurvival();
		Engine.Frame();
		Assert.Equal("Survival", Scene);
		Script<SceneChange>().NextLevel("Intro");
		Engine.Frame();
		Assert.Equal("Intro", Scene);
		// The marker shows that restart reloads the current scene: the name stays "Intro" but the
		// marker object is gone.
		GameObject marker = Object("Marker");
		Script<ButtonView>().restart();
		Engine.Frame();
		Assert.Equal("Intro", Scene);
		Assert.Null(Find("Marker"));
		Script<ButtonView>().loadScene("Corto02");
		Engine.Frame();
		Assert.Equal("Corto02", Scene);
		Script<IntroScript>();
		// IntroScript moves to "MainStage" between 1.9 s and 2.1 s after it starts.
		Engine.Run(1.9f);
		Assert.Equal("Corto02", Scene);
		Engine.Run(0.2f);
		Assert.Equal("MainStage", Scene);
		Script<LevelManager>().exit();
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PauseTutorialAndScoreReset()
	{
		SceneManager.LoadScene("Corto02");
		Engine.Frame();
		Pause pause = Script<Pause>();
		pause.PanelPause = Object("PanelPause");
		pause.PanelPause.SetActive(false);
		// Pausing stops time, hides the pause object itself and shows the panel; Resume reverses
		// all three.
		pause.PauseGame();
		Assert.Equal(0, Time.timeScale);
		Assert.False(pause.gameObject.activeSelf);
		Assert.True(pause.PanelPause.activeSelf);
		pause.Resume();
		Assert.Equal(1, Time.timeScale);
		Assert.True(pause.gameObject.activeSelf);
		Assert.False(pause.PanelPause.activeSelf);

		tutorial tutorial = Object("Tutorial").AddComponent<tutorial>();
		tutorial.StartFade = Object("StartFade");
		tutorial.StartFade.SetActive(false);
		// The tutorial stops time within 0.2 s. QuitPause restores time, shows StartFade and
		// removes the tutorial object.
		Engine.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		tutorial.QuitPause();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(tutorial.StartFade.activeSelf);
		Assert.Null(Find("Tutorial"));

		WriteSave(score: 9);
		SaveData saves = Object("SavesGame", "Save").AddComponent<SaveData>();
		Script<RestartCoins>().restartcoins();
		Assert.Equal(0, saves.ScorePointsINT);

		// Time is forced to 0 first so the check proves TryAgain restores it. The reload also
		// removes the SavesGame object.
		Time.timeScale = 0;
		pause.TryAgain();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Corto02", Scene);
		Assert.Null(Find("SavesGame"));
		pause = Script<Pause>();
		pause.PanelPause = Object("PanelPause");
		pause.PauseGame();
		pause.ExitGame();
		Engine.Frame();
		Assert.Equal("MainStage", Scene);
		Assert.Equal(1, Time.timeScale);
		Script<ButtonView>().exit();
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void EffectsShakeMeasureAndSurviveSceneLoads()
	{
		GameObject shaken = Object("Shaken");
		shaken.transform.localPosition = new Vector3(10, 0, 0);
		shaken.AddComponent<Shake>();
		GameObject a = Object("A"), b = Object("B");
		a.transform.position = new Vector3(1, 2, 3);
		b.transform.position = new Vector3(4, 6, 3);
		Distance distance = Object("Distance").AddComponent<Distance>();
		(distance.go1, distance.go2) = (a, b);
		Object("Kept").AddComponent<DontDestroy>();
		var seen = new HashSet<float>();
		for (int i = 0; i < 20; i++)
		{
			Engine.Frame();
			Vector3 offset = shaken.transform.localPosition - new Vector3(10, 0, 0);
			// 2500.01 is 50 squared plus a tolerance, so each frame's shake offset stays within
			// radius 50. The set of x offsets must hold more than ten distinct values over 20
			// frames.
			Assert.True(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z <= 2500.01f);
			seen.Add(offset.x);
		}
		Assert.True(seen.Count > 10);
		// B minus A is (4,6,3) minus (1,2,3), which gives (3,4,0).
		Near(new Vector3(3, 4, 0), distance.distancia);
		SceneManager.LoadScene("MainStage");
		Engine.Frame();
		Assert.NotNull(Find("Kept"));
		Assert.Null(Find("A"));
	}
}
