/*
 * Drives Santa's encounters in the story level end to end through GameTest's helpers. Each test
 * writes a save or builds objects, opens the level with Play, and then presses keys, touches or
 * clicks. It advances time with Engine.Run or Engine.Frame and checks animator flags, saved
 * counters, sounds and which objects are left. Objects a test needs are added in the callback
 * given to Play, so their scripts start along with the scene's. The tests cover fighting spectres,
 * death and the dead panel, timed hit zones, pickups, respawning at a checkpoint and the raven.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EncounterTests : GameTest
{
	/// <summary>
	/// The save gives a sword durability of 1 and the right arrow is held, so touching the spectre
	/// zone makes Santa attack. The sword count drops to 0 both in SaveData and in the written
	/// file, and the spectre gets its death flag and sound. After 1.1 s the spectre is gone, Santa
	/// is neither attacking nor armed, and his health is still 1.
	/// </summary>
	[Fact]
	public void ArmedAndFastSantaKillsTheSpectre()
	{
		WriteSave(sword: 1);
		Play();
		Press(KeyCode.RightArrow);
		Touch("collider_1.1");
		Assert.True(SantaAnimator.GetBool("attack"));
		Assert.Equal(0, Saved.DurabilitySwordINT);
		Assert.Equal(0, ReadSave().DurabilitySword);
		Assert.True(Find("Spectre 1.1").GetComponent<Animator>().GetBool("isDead"));
		Assert.True(AudioManager.Instance.spectre_death.isPlaying);
		Engine.Run(1.1f);
		Assert.Null(Find("Spectre 1.1"));
		Assert.False(SantaAnimator.GetBool("attack"));
		Assert.False(SantaAnimator.GetBool("isArmed"));
		Assert.Equal(1, Player.health);
	}

	[Fact]
	public void EncounterOutcomeFollowsSwordShieldAndSpeed()
	{
		// Each case is sword, shield, key held and expected result. Right arrow with a sword
		// attacks. Left arrow with a shield blocks, with or without a sword. Left arrow without a
		// shield dies, and so does holding no key at all.
		var cases = new (int, int, KeyCode?, string)[]
		{
			(1, 1, KeyCode.RightArrow, "attack"), (0, 1, KeyCode.LeftArrow, "block"), (1, 1, KeyCode.LeftArrow, "block"),
			(1, 0, KeyCode.LeftArrow, "death"), (0, 1, null, "death"), (1, 1, null, "death"),
		};
		foreach ((int sword, int shield, KeyCode? key, string outcome) in cases)
		{
			WriteSave(sword: sword, shield: shield);
			Play();
			if (key != null) Press(key.Value);
			Touch("collider_1.2");
			string what = sword + "/" + shield + "/" + key;
			// == is left-associative, so this reads (outcome == "attack") == flag. The attack flag
			// must be set in the attack case and only there.
			Assert.True(outcome == "attack" == SantaAnimator.GetBool("attack"), what);
			Assert.True(outcome == "death" == SantaAnimator.GetBool("isDead"), what);
			if (outcome != "death") Assert.True(outcome == "block" == SantaAnimator.GetBool("block"), what);
			// A block costs one shield point and an attack costs none. Case (0, 1, LeftArrow)
			// expects 0, and case (1, 1, RightArrow) expects 1.
			if (outcome != "death") Assert.Equal(outcome == "block" ? shield - 1 : shield, Saved.DurabilityShieldINT);
		}
	}

	/// <summary>
	/// Touching a Raven-tagged collider kills Santa at once and writes the save file that was
	/// absent before. Time still runs at 1.9 s, and by 2.1 s it has stopped with PanelDead shown.
	/// </summary>
	[Fact]
	public void SantaDiesThenTimeStopsAndThePanelShows()
	{
		Play(() => Level.Add("Raven", "Raven").AddComponent<Collider2D>());
		Assert.False(System.IO.File.Exists(SaveFile));
		Touch("Raven");
		Assert.Equal(0, Player.health);
		Assert.Equal(0, Player.speed);
		Assert.True(SantaAnimator.GetBool("isDead"));
		Assert.True(AudioManager.Instance.santa_death.isPlaying);
		Assert.True(System.IO.File.Exists(SaveFile));
		Engine.Run(1.9f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("PanelDead"));
	}

	// Samples each zone every frame from one time to another, away from its switching edges: it is on
	// from start + k * period + on to start + k * period + off, for k = 1, 2, ...
	private static void AssertCycles(float from, float until, params (GameObject, float, float, float, float)[] zones)
	{
		while (Time.time < from) Engine.Frame();
		for (; Time.time < until; Engine.Frame())
			foreach ((GameObject zone, float start, float period, float on, float off) in zones)
			{
				// Take start 0, period 2, on 0.5, off 1. At 4.7 s the phase is 0.7, so the zone
				// must be active; at 5.2 s it is 1.2, so the zone must be off.
				float phase = (Time.time - start) % period;
				// The first whole period is skipped, and so is any frame within 0.03 s of an edge.
				// This keeps a frame that lands near a switch from failing the check.
				if (Time.time - start < period || Math.Abs(phase - on) < 0.03f || Math.Abs(phase - off) < 0.03f) continue;
				Assert.True((phase > on && phase < off) == zone.activeSelf, zone.name + " at " + Time.time);
			}
	}

	[Fact]
	public void SpectreViewsSwitchTheirHitZonesOnEachGroupsCycle()
	{
		GameObject[] zones = new GameObject[7];
		// The three group-1 views go onto the level's own zone objects. Groups 2.1 and 3.1 each
		// get two new zones under their parent, tagged Enemy_col_1 and Enemy_col_2.
		Play(() =>
		{
			(zones[0] = Find("collider_1.1")).AddComponent<Collider11View>();
			(zones[1] = Find("collider_1.2")).AddComponent<Collider12View>();
			(zones[2] = Find("collider_1.3")).AddComponent<Collider13View>();
			zones[3] = Object("zone 2.1 a", "Enemy_col_1", Find("Spectres 2.1"));
			zones[4] = Object("zone 2.1 b", "Enemy_col_2", Find("Spectres 2.1"));
			zones[5] = Object("zone 3.1 a", "Enemy_col_1", Find("Spectres 3.1"));
			zones[6] = Object("zone 3.1 b", "Enemy_col_2", Find("Spectres 3.1"));
		});
		// Cycles are counted from the time reached after Play's first frame.
		float start = Time.time;
		// Checks run from 5.1 s to 21 s. The group-1 zones have periods of 2, 3 and 5 s and are on
		// from 0.5 to 1 s. The group 2.1 and 3.1 zones share a 4 s period and differ only in when
		// they turn on.
		AssertCycles(5.1f, 21, (zones[0], start, 2, 0.5f, 1), (zones[1], start, 3, 0.5f, 1), (zones[2], start, 5, 0.5f, 1),
			(zones[3], start, 4, 0.3f, 1), (zones[4], start, 4, 0.5f, 1), (zones[5], start, 4, 0.1f, 1), (zones[6], start, 4, 0.2f, 1));
		// The short_sword, axe and long_sword sources must all be playing by the end of the run.
		Assert.True(AudioManager.Instance.short_sword.isPlaying && AudioManager.Instance.axe.isPlaying && AudioManager.Instance.long_sword.isPlaying);
	}

	/// <summary>
	/// Builds a spectre named after T, with an Animator, a PolygonCollider2D and one untagged child
	/// per zone name. T is added last, once those pieces are in place.
	/// </summary>
	private static GameObject Spectre<T>(params string[] zones) where T : MonoBehaviour
	{
		GameObject spectre = Object(typeof(T).Name);
		spectre.AddComponent<Animator>();
		spectre.AddComponent<PolygonCollider2D>();
		foreach (string zone in zones) Object(zone, "Untagged", spectre);
		spectre.AddComponent<T>();
		return spectre;
	}

	[Fact]
	public void AnimationManagersSwitchTheirHitZonesOnTheirCycles()
	{
		GameObject[] spectres = { Spectre<AnimationManagerSpectre11>("collider_1.1"), Spectre<AnimationManagerSpectre12>("collider_1.2"),
			Spectre<AnimationManagerSpectre13>("collider_1.3"), Spectre<AnimationManagerSpectre21>("collider_2.1_1", "collider_2.1_2"),
			Spectre<AnimationManagerSpectre31>("collider_3.1_1", "collider_3.1_2"), Spectre<TestAnimation>("collider_1.1") };
		// One frame runs before checking. The zone function then fetches a spectre's child by
		// name.
		Engine.Frame();
		Func<int, string, GameObject> zone = (i, name) => spectres[i].transform.Find(name).gameObject;
		// After that frame, the collider on the TestAnimation spectre must be off.
		Assert.False(spectres[5].GetComponent<PolygonCollider2D>().enabled);
		// Every cycle counts from 0.02 s, with the same periods and on times as the level views in
		// the test above.
		AssertCycles(0, 11, (zone(0, "collider_1.1"), 0.02f, 2, 0.5f, 1), (zone(1, "collider_1.2"), 0.02f, 3, 0.5f, 1), (zone(2, "collider_1.3"), 0.02f, 5, 0.5f, 1),
			(zone(3, "collider_2.1_1"), 0.02f, 4, 0.3f, 1), (zone(3, "collider_2.1_2"), 0.02f, 4, 0.5f, 1),
			(zone(4, "collider_3.1_1"), 0.02f, 4, 0.1f, 1), (zone(4, "collider_3.1_2"), 0.02f, 4, 0.2f, 1), (zone(5, "collider_1.1"), 0.02f, 2, 0.5f, 1));
	}

	/// <summary>
	/// From an empty save, Coins adds one point, and Wooden_Sword and Wooden_Shield each set their
	/// durability to 1. Gift then adds more points, and the coin, sword and gift are each checked
	/// to be gone.
	/// </summary>
	[Fact]
	public void PickupsAddToTheSaveAndArmSanta()
	{
		WriteSave();
		GameObject star = null, coin = null;
		Play(() =>
		{
			star = Object("Star", "Collectable");
			star.AddComponent<IsoTransform>().Position = new Vector3(2, 1, 0);
			coin = Object("Survival coin");
			coin.transform.position = new Vector3(0, 1, 0);
			coin.AddComponent<CoinSurvival>();
		});
		Touch("Coins");
		Assert.Equal(1, Saved.ScorePointsINT);
		Assert.True(AudioManager.Instance.coin.isPlaying);
		Assert.Null(Find("Coins"));
		Touch("Wooden_Sword");
		Assert.Equal(1, Saved.DurabilitySwordINT);
		Assert.True(Player.isArmed);
		Assert.Null(Find("Wooden_Sword"));
		Touch("Wooden_Shield");
		Assert.Equal(1, Saved.DurabilityShieldINT);
		Assert.True(SantaAnimator.GetBool("gotShield"));
		Touch("Gift");
		// The score was 1 after the coin, and InRange is inclusive, so the gift must add between 1
		// and 9 points.
		Assert.InRange(Saved.ScorePointsINT, 2, 10);
		Assert.Null(Find("Gift"));

		float starY = star.GetComponent<IsoTransform>().Position.y, coinY = coin.transform.position.y;
		// The star moves through its IsoTransform and the survival coin through its transform, and
		// both must rise while time runs.
		Engine.Run(0.2f);
		Assert.True(star.GetComponent<IsoTransform>().Position.y > starY && coin.transform.position.y > coinY);
		// With timeScale at 0, neither moves over another 0.2 s.
		Time.timeScale = 0;
		starY = star.GetComponent<IsoTransform>().Position.y;
		coinY = coin.transform.position.y;
		Engine.Run(0.2f);
		Assert.Equal(starY, star.GetComponent<IsoTransform>().Position.y);
		Assert.Equal(coinY, coin.transform.position.y);
	}

	/// <summary>
	/// A second checkpoint, "Checkpoint 2", is added beside the level's "Checkpoint". The test then
	/// passes the first, dies to a spectre with no key held, and respawns through VerVideo.
	/// </summary>
	[Fact]
	public void AfterTheAdSantaRespawnsAtTheCheckpoint()
	{
		WriteSave(sword: 1);
		Play(() => Level.Add("Checkpoint 2", "Checkpoint", null, 2));
		// This is kept before the touch, because Find no longer returns it after Santa passes it.
		GameObject passed = Find("Checkpoint");
		Touch("Checkpoint");
		Assert.Null(Find("Checkpoint"));
		Touch("collider_1.1");
		Engine.Run(2.1f);
		Assert.Equal(0, Time.timeScale);
		// Clicking CheckValidation on VerVideo puts Santa at (1, 0, 0) and restarts time. It also
		// swaps the dead panel for the pause button and leaves him alive and armed but without a
		// shield.
		Click("VerVideo", "CheckValidation");
		Near(new Vector3(1, 0, 0), Santa.GetComponent<IsoTransform>().Position);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("PanelDead"));
		Assert.NotNull(Find("Button_Pause"));
		Assert.False(SantaAnimator.GetBool("isDead"));
		Assert.True(SantaAnimator.GetBool("isArmed"));
		Assert.False(SantaAnimator.GetBool("gotShield"));

		// With the passed checkpoint destroyed, the next death and respawn must put Santa at (2,
		// 0, 0) instead.
		UnityEngine.Object.Destroy(passed);
		Touch("collider_1.1");
		Engine.Run(2.1f);
		Click("VerVideo", "CheckValidation");
		Near(new Vector3(2, 0, 0), Santa.GetComponent<IsoTransform>().Position);
	}

	/// <summary>
	/// The raven gets an IsoTransform, an Animator and CuervoScript, plus a child body carrying
	/// CuervoCollider. A trigger points at the raven, and a Stick-tagged collider is added for
	/// later.
	/// </summary>
	[Fact]
	public void RavenFliesWhenSantaComesAndStopsAtAStick()
	{
		GameObject raven = null, stick = null;
		Play(() =>
		{
			raven = Object("Raven", "Raven");
			raven.AddComponent<IsoTransform>();
			raven.AddComponent<Animator>();
			raven.AddComponent<CuervoScript>();
			Object("Raven body", "Raven", raven).AddComponent<CuervoCollider>();
			Level.Add("Raven trigger").AddComponent<Collider2D>();
			Find("Raven trigger").AddComponent<CuervoTrigger>().ravenGO = raven;
			stick = Object("Stick", "Stick");
			stick.AddComponent<Collider2D>();
		});
		// Santa entering the trigger sets the raven's speed to 3. Over the next second it moves 3
		// units along -z.
		Touch("Raven trigger");
		Assert.Equal(3, raven.GetComponent<CuervoScript>().speed);
		Vector3 start = raven.GetComponent<IsoTransform>().Position;
		Engine.Run(1);
		Near(start + new Vector3(0, 0, -3), raven.GetComponent<IsoTransform>().Position);
		// Once the stick touches the raven's body, its position holds for another second and both
		// its stop field and its animator flag are set.
		Level.Touch(stick, Find("Raven body"));
		Vector3 stopped = raven.GetComponent<IsoTransform>().Position;
		Engine.Run(1);
		Near(stopped, raven.GetComponent<IsoTransform>().Position);
		Assert.True(raven.GetComponent<CuervoScript>().stop);
		Assert.True(raven.GetComponent<Animator>().GetBool("stop"));
	}
}
