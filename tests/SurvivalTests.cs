/*
 * Survival mode is checked here, along with commands that only work once a context binds them.
 * OpenSurvival seeds the random generator and hooks BuildSurvival to the scene load. That builds
 * the generators with prefabs tagged "Spawned", loads the scene for one frame, then unhooks the
 * builder so later loads stay untouched. Spawned counts the clones of each prefab by name. The
 * last test binds commands to event names on the live context and checks their effects after
 * dispatching each event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SurvivalTests : GameTest
{
	/// <summary>
	/// Every prefab gets the "Spawned" tag and a Collider2D, with an optional script type.
	/// </summary>
	private static GameObject Prefab(string name, Type script = null)
	{
		GameObject prefab = Engine.MakePrefab(new GameObject(name) { tag = "Spawned" });
		prefab.AddComponent<Collider2D>();
		if (script != null) prefab.AddComponent(script);
		return prefab;
	}

	private static GameObject[] Spawned(string name)
	{
		// Instantiated copies carry Unity's "(Clone)" suffix, so the prefab "Floor" is matched as
		// "Floor(Clone)".
		return GameObject.FindGameObjectsWithTag("Spawned").Where(o => o.name == name + "(Clone)").ToArray();
	}

	private static void BuildSurvival(Scene scene, LoadSceneMode mode)
	{
		Level.Build();
		foreach (string parent in new[] { "FloorParent", "Parent", "RoofParent" }) Object(parent);
		LevelGenerator road = Object("Generator_pathway").AddComponent<LevelGenerator>();
		road.floorGO = Prefab("Floor", typeof(FloorPosition));
		// One prefab fills all five spectre fields and another fills all three item fields, so
		// spawns are counted per kind rather than per field.
		road.spectreGO_11 = road.spectreGO_12 = road.spectreGO_13 = road.spectreGO_21 = road.spectreGO_31 = Prefab("Spectre", typeof(SpectresPosition));
		road.woodenSwordGO = road.woodenShieldGO = road.coin = Prefab("Item", typeof(SimpleIsoObjectController));
		LevelGenerator items = Object("Generator").AddComponent<LevelGenerator>();
		(items.enabled, items.positionX, items.positionZ) = (false, 5, 2);
		Object("Generator_roof").AddComponent<RoofGenerator>().roofGO = Prefab("Roof", typeof(RoofPosition));
		Object("Tiles").AddComponent<objectoPosition>().floorGO = Prefab("Tile");
		Object("Destroyer").AddComponent<Destroyer>();
	}

	private static void OpenSurvival(int seed)
	{
		Engine.ScenesInBuild = new List<string>(Level.Scenes);
		// A fixed seed makes the random spawn rolls repeat from run to run.
		UnityEngine.Random.InitState(seed);
		SceneManager.sceneLoaded += BuildSurvival;
		SceneManager.LoadScene("Survival");
		Engine.Frame(0);
		SceneManager.sceneLoaded -= BuildSurvival;
	}

	[Fact]
	public void SurvivalSpawnersBuildTheRoadAndDeathBanksTheScore()
	{
		OpenSurvival(7);
		while (Time.time < 3) Engine.Frame();
		var road = Find("Generator_pathway").GetComponent<LevelGenerator>();
		float x = road.GetComponent<IsoTransform>().Position.x;
		Assert.InRange(x, 6.8f, 7.1f);
		GameObject[] floors = Spawned("Floor"), spectres = Spawned("Spectre"), items = Spawned("Item");
		Assert.Equal(8, floors.Length + spectres.Length + items.Length);
		Assert.All(floors, f => Assert.True(f.transform.parent == Find("FloorParent").transform && f.GetComponent<IsoTransform>().Position.x < x));
		Assert.All(spectres, s => Assert.True(s.transform.parent == Find("Parent").transform && s.GetComponent<IsoTransform>().Position.x >= 0.8f));
		Assert.All(items, i => Near(new Vector3(5, 0, 2), i.GetComponent<IsoTransform>().Position));
		Assert.Equal(2, Spawned("Roof").Length);
		Assert.All(Spawned("Roof"), r => Assert.True(r.transform.parent == Find("RoofParent").transform && r.GetComponent<IsoTransform>().Position.x > 4.5f));
		Assert.InRange(Spawned("Tile").Length, 11, 13);
		Assert.True(Santa.GetComponent<IsoTransform>().Position.x > 2.5f);

		// A floor touching the Destroyer is deactivated.
		Level.Touch(Find("Destroyer"), floors[0]);
		Assert.False(floors[0].activeSelf);

		// With 5 score points, touching collider_1.1 banks them as 5 coins and writes score 0 to
		// the file.
		Saved.ScorePointsINT = 5;
		Touch("collider_1.1");
		Assert.Equal(5, Saved.CoinsINT);
		Assert.Equal((5, 0), (ReadSave().Coins, ReadSave().ScorePoints));
	}

	[Fact]
	public void FloorChanceDropsEveryTenSecondsAndRollsMixTheSpawns()
	{
		OpenSurvival(11);
		var road = Find("Generator_pathway").GetComponent<LevelGenerator>();
		// floorGenProb is private, so it is read by reflection.
		var chance = typeof(LevelGenerator).GetField("floorGenProb", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		var seen = new List<float>();
		foreach (float until in new[] { 9.9f, 10.1f, 19.9f, 20.1f })
		{
			while (Time.time < until) Engine.Frame();
			seen.Add((float)chance.GetValue(road));
		}
		// The chance rises by 2 every ten seconds, from 20 to 22 to 24. By then floors outnumber
		// spectres and items, but some of those must still appear.
		Assert.Equal(new[] { 20f, 22f, 22f, 24f }, seen);
		int floors = Spawned("Floor").Length, others = Spawned("Spectre").Length + Spawned("Item").Length;
		Assert.True(floors > others && others > 0);
	}

	[Fact]
	public void UnboundCommandsWorkWhenAContextBindsAndSendsThem()
	{
		// Zones are keyed by group plus zone name, for example "21collider_2.1_1". Each group's
		// spectre is found as "S" plus the group or created with the tag "spectre" plus the group.
		var zones = new Dictionary<string, GameObject>();
		Play(() =>
		{
			Engine.Resources["Canvas"] = Engine.MakePrefab(new GameObject("Canvas prefab"));
			foreach (string[] spectre in new[] { new[] { "11", "a" }, new[] { "12", "a" }, new[] { "13", "a" }, new[] { "21", "collider_2.1_1", "b" }, new[] { "31", "collider_3.1_1", "b" } })
				foreach (string zone in spectre.Skip(1))
					zones[spectre[0] + zone] = Object(zone, "Enemy_col", Find("S" + spectre[0]) ?? Object("S" + spectre[0], "spectre" + spectre[0]));
		});
		var context = Find("StrangeInitializer").GetComponent<StrangeInitializer>().context;
		context.commandBinder.Bind("CANVAS").To<CanvasInstantation>();
		context.commandBinder.Bind("COLLIDERS").To<AddViewsToEnemiesColliders>();
		context.commandBinder.Bind("SURVIVAL").To<AddScriptsToSurvivalSpectres>();
		context.commandBinder.Bind("UP").To<PlayerGoesUp>();
		context.commandBinder.Bind("DOWN").To<PlayerGoesDown>();
		// The dispatcher is fetched from the binder under the context dispatcher key, so each
		// event below reaches the command just bound to it.
		var dispatcher = (IEventDispatcher)Binder.GetInstance(typeof(IEventDispatcher), ContextKeys.CONTEXT_DISPATCHER);

		// CANVAS must parent the new Canvas under StrangeInitializer. COLLIDERS adds each zone's
		// view, and group 11 also shows a mediator.
		dispatcher.Dispatch("CANVAS");
		Assert.Same(Find("StrangeInitializer").transform, Find("Canvas").transform.parent);
		dispatcher.Dispatch("COLLIDERS");
		Assert.NotNull(zones["11a"].GetComponent<Collider11ViewMediator>());
		Assert.NotNull(zones["12a"].GetComponent<Collider12View>());
		Assert.NotNull(zones["13a"].GetComponent<Collider13View>());
		Assert.NotNull(zones["21collider_2.1_1"].GetComponent<Collider21_1View>());
		Assert.NotNull(zones["21b"].GetComponent<Collider21_2View>());
		Assert.NotNull(zones["31collider_3.1_1"].GetComponent<Collider31_1View>());
		Assert.NotNull(zones["31b"].GetComponent<Collider31_2View>());
		// This event must deactivate only zone "11a".
		dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_11);
		Assert.False(zones["11a"].activeSelf);
		dispatcher.Dispatch("SURVIVAL", "Spectre 1.1");
		// UP and DOWN set the movement vector to +z and -z.
		dispatcher.Dispatch("UP");
		Near(new Vector3(0, 0, 1), Player.delta);
		dispatcher.Dispatch("DOWN");
		Near(new Vector3(0, 0, -1), Player.delta);
	}
}
