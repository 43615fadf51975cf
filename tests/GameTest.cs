// Runs the game the way the example host does: its level builder, frames, keys, touches and clicks.
using System;
using System.IO;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base class for the game tests. Each instance gets its own save folder and a reset Engine, and
/// Dispose resets the Engine again. Engine and the stub's Time and Input are static, so the tests
/// run one at a time.
/// </summary>
public abstract class GameTest : IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), "santa-tests", Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		// Application.persistentDataPath reads this variable, so this test's saves land in its own
		// folder.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
		Engine.Reset();
	}

	public void Dispose()
	{
		// The errors are taken before the reset and asserted last. This way the engine is reset
		// and the folder deleted even when the test logged errors.
		Exception[] errors = Engine.Errors.ToArray();
		Engine.Reset();
		if (Directory.Exists(folder)) Directory.Delete(folder, true);
		Assert.Empty(errors);
	}

	protected string SaveFile { get { return Path.Combine(Application.persistentDataPath, "GameSaves.dat"); } }

	/// <summary>
	/// By default this writes an unarmed, unshielded save on level 1 with volume 1 and music off.
	/// </summary>
	protected void WriteSave(int sword = 0, int shield = 0, int coins = 0, int score = 0, bool music = false, float volume = 1, int level = 1)
	{
		File.WriteAllText(SaveFile, JsonUtility.ToJson(new GameSaves { DurabilitySword = sword, DurabilityShield = shield, Coins = coins, ScorePoints = score, OptionsMusic = music, OptionsVolume = volume, Level = level }));
	}

	protected GameSaves ReadSave() { return JsonUtility.FromJson<GameSaves>(File.ReadAllText(SaveFile)); }

	/// <summary>Opens the story level; what beforeStart adds is in the scene when its scripts start.</summary>
	protected static void Play(Action beforeStart = null)
	{
		Level.Open();
		if (beforeStart != null) beforeStart();
		Engine.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static GameObject Santa { get { return Find("Santa"); } }
	protected static PlayerView Player { get { return Santa.GetComponent<PlayerView>(); } }
	protected static Animator SantaAnimator { get { return Santa.GetComponent<Animator>(); } }
	protected static SaveData Saved { get { return Find("SavesGame").GetComponent<SaveData>(); } }
	protected static InjectionBinder Binder { get { return Find("StrangeInitializer").GetComponent<StrangeInitializer>().context.injectionBinder; } }
	protected static IPlayerModel Model { get { return Binder.GetInstance<IPlayerModel>(); } }

	/// <summary>
	/// Each input helper runs one frame after acting, so the game has reacted before the next
	/// assertion.
	/// </summary>
	protected static void Touch(string name)
	{
		Level.Touch(Santa, Find(name));
		Engine.Frame();
	}

	protected static void Click(string name, string method, params string[] arguments)
	{
		// The test fails if Level.Click returns false.
		Assert.True(Level.Click(Find(name), method, arguments));
		Engine.Frame();
	}

	protected static void Press(KeyCode key)
	{
		Engine.PressKey(key);
		Engine.Frame();
	}

	protected static void Release(KeyCode key)
	{
		Engine.ReleaseKey(key);
		Engine.Frame();
	}

	protected static GameObject Object(string name, string tag = "Untagged", GameObject parent = null)
	{
		return Level.Add(name, tag, parent);
	}

	/// <summary>
	/// This is an inclusive window of ±0.01, so an expected 1 accepts anything from 0.99 to 1.01.
	/// </summary>
	protected static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
		Near(expected.z, actual.z);
	}
}
