/*
 * Tests start a level through the GameTest helpers and then check its state through Player, Model,
 * SantaAnimator and Binder. Covered here: the level-start wiring of views and mediators, saved
 * equipment reaching the player, and speed changes from arrow keys and buttons. Also checked are
 * movement and camera follow after the intro, and how each intersection changes direction and
 * movement vector for a given speed and direction.
 */
using System;
using System.Linq;
using strange.extensions.mediation.impl;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartGivesEachObjectItsViewAndEachViewItsMediator()
	{
		// The callback places extra objects: two tagged collider zones under each of the spectre
		// groups 2.1 and 3.1, and a collectable star carrying an IsoTransform. The expected list
		// below checks that each of them got its view.
		Play(() =>
		{
			foreach (string group in new[] { "2.1", "3.1" })
			{
				Object("zone " + group + " a", "Enemy_col_1", Find("Spectres " + group));
				Object("zone " + group + " b", "Enemy_col_2", Find("Spectres " + group));
			}
			Object("Star", "Collectable").AddComponent<IsoTransform>();
		});
		// Starting state is speed 1, health 1, movement along +x and direction "Main".
		Assert.Equal(1, Player.speed);
		Assert.Equal(1, Player.health);
		Near(new Vector3(1, 0, 0), Player.delta);
		Assert.Equal("Main", Model.direction);

		// These three arrays run in parallel by index, so group "2.1" (index 3) is expected to
		// carry AnimationView4 and an attack time of 4.
		string[] groups = { "1.1", "1.2", "1.3", "2.1", "3.1" };
		Type[] animations = { typeof(AnimationView), typeof(AnimationView2), typeof(AnimationView3), typeof(AnimationView4), typeof(AnimationView5) };
		float[] attackTimes = { 2, 3, 5, 4, 4 };
		// Each pair is an object name and one view type it must carry; the loop below appends two
		// more pairs for each spectre.
		var expected = new (string, Type)[] { ("Santa", typeof(PlayerView)), ("zone 2.1 a", typeof(Collider21_1View)), ("zone 2.1 b", typeof(Collider21_2View)),
			("zone 3.1 a", typeof(Collider31_1View)), ("zone 3.1 b", typeof(Collider31_2View)), ("Wooden_Sword", typeof(SwordView)),
			("Wooden_Shield", typeof(ShieldView)), ("Star", typeof(CollectableView)), ("Buttons", typeof(ButtonView)), ("Input", typeof(InputView)), ("Timer", typeof(TimerView)),
			("Intersection_1", typeof(IntersectionColliderView)), ("Intersection_2", typeof(IntersectionColliderView2)), ("Intersection_3", typeof(IntersectionColliderView3)),
			("Intersection_4", typeof(IntersectionColliderView4)), ("Intersection_5", typeof(IntersectionColliderView5)) }.ToList();
		for (int i = 0; i < groups.Length; i++)
		{
			string spectre = "Spectre " + groups[i];
			expected.Add((spectre, animations[i]));
			expected.Add((spectre, typeof(EnemyView)));
			// Enemy models are bound under the spectre's object name, for example "Spectre 1.3".
			var model = (IEnemyModel)Binder.GetInstance(spectre, null);
			Assert.Equal(attackTimes[i], model.attackTime);
			Assert.Equal(1, model.health);
		}
		foreach ((string name, Type viewType) in expected)
		{
			// Single throws on zero or several matches, so each object must hold exactly one
			// component of each listed view type and exactly one matching mediator.
			MonoBehaviour[] scripts = Find(name).GetComponents<MonoBehaviour>();
			View view = scripts.OfType<View>().Single(v => v.GetType() == viewType);
			// The mediator type name comes from replacing every "View" in the view's name, so
			// PlayerView gives PlayerViewMediator and AnimationView2 gives AnimationViewMediator2.
			Mediator mediator = scripts.OfType<Mediator>().Single(m => m.GetType().Name == viewType.Name.Replace("View", "ViewMediator"));
			// The mediator's "view" property must point at that same view instance, not just at a
			// view of the right type.
			Assert.Same(view, mediator.GetType().GetProperty("view").GetValue(mediator));
		}
	}

	[Fact]
	public void MediationAppliesTheSavedSwordAndShieldAfterPlayerInstantiation()
	{
		// With sword 2 and shield 1 in the save, the player starts armed and both animator flags
		// are set.
		WriteSave(sword: 2, shield: 1);
		Play();
		Assert.True(Player.isArmed);
		Assert.True(SantaAnimator.GetBool("isArmed"));
		Assert.True(SantaAnimator.GetBool("gotShield"));
	}

	[Fact]
	public void ArrowKeysChangeSantasSpeed()
	{
		Play();
		float[] speeds = new float[6];
		Press(KeyCode.RightArrow);
		speeds[0] = Player.speed;
		Release(KeyCode.RightArrow);
		speeds[1] = Player.speed;
		Press(KeyCode.LeftArrow);
		speeds[2] = Player.speed;
		Release(KeyCode.LeftArrow);
		speeds[3] = Player.speed;
		Press(KeyCode.RightArrow);
		Press(KeyCode.LeftArrow);
		speeds[4] = Player.speed;
		Release(KeyCode.LeftArrow);
		speeds[5] = SantaAnimator.GetFloat("speed");
		Assert.Equal(new[] { 3f, 1f, 0.5f, 1f, 1f, 1f }, speeds);
	}

	[Fact]
	public void SpeedButtonsFollowTheSpeedRulesFromEachSpeed()
	{
		Play();
		// speedUp caps at 3, speedDown steps 3 to 1 to 0.5 and stops at 0.5, speedUp from 0.5
		// gives 1, and restartSpeed returns to 1 from any speed. Model, player and animator must
		// agree after every click.
		var steps = new (string, float)[] { ("speedUp", 3), ("speedUp", 3), ("speedDown", 1), ("speedDown", 0.5f), ("speedDown", 0.5f),
			("speedUp", 1), ("speedDown", 0.5f), ("restartSpeed", 1), ("speedUp", 3), ("restartSpeed", 1) };
		foreach ((string button, float speed) in steps)
		{
			Click("Buttons", button);
			Assert.Equal(speed, Model.speed);
			Assert.Equal(speed, Player.speed);
			Assert.Equal(speed, SantaAnimator.GetFloat("speed"));
		}
	}

	[Fact]
	public void SantaRunsAfterTheIntroAndTheCameraFollows()
	{
		Play();
		// gap is the starting horizontal distance between the camera and its target. After 5.5 s
		// Santa is still at the origin and the camera has closed more than half of that gap.
		Transform camera = Find("Main Camera").transform, target = Find("CameraPoint").transform;
		float gap = Mathf.Abs(target.position.x - camera.position.x);
		Press(KeyCode.RightArrow);
		Engine.Run(5.5f);
		Near(new Vector3(0, 0, 0), Santa.GetComponent<IsoTransform>().Position);
		Assert.True(Mathf.Abs(target.position.x - camera.position.x) < gap / 2);
		// At speed 3 from the held right arrow, one second moves Santa 3 along iso x, and his
		// screen position must equal IsoToScreen of the iso position.
		Engine.Run(1);
		Vector3 start = Santa.GetComponent<IsoTransform>().Position;
		Engine.Run(1);
		Vector3 position = Santa.GetComponent<IsoTransform>().Position;
		Near(start + new Vector3(3, 0, 0), position);
		Near(Isometric.IsoToScreen(position), Santa.transform.position);
	}

	[Fact]
	public void IntersectionsTurnSanta()
	{
		Play();
		// The left arrow sets speed 0.5, which is the speed at which intersection 1 turns "Main"
		// into "Center_top" with movement along +z.
		Press(KeyCode.LeftArrow);
		Touch("Intersection_1");
		Assert.Equal("Center_top", Model.direction);
		Near(new Vector3(0, 0, 1), Player.delta);
	}

	[Fact]
	public void EachDirectionCommandFollowsItsTable()
	{
		Play();
		// Each row is intersection, starting direction, speed, expected direction and expected
		// delta; a null delta means the movement vector must stay untouched. For example,
		// intersection 1 from "Main" turns to "Center_top" at 0.5, to "Center_Bottom" at 3, and
		// stays put at 1.
		var rows = new (int, string, float, string, Vector3?)[]
		{
			(1, "Main", 0.5f, "Center_top", new Vector3(0, 0, 1)), (1, "Main", 3, "Center_Bottom", new Vector3(0, 0, -1)), (1, "Main", 1, "Main", null),
			(1, "Center_top", 0.5f, "Main", new Vector3(1, 0, 0)), (1, "Center_Bottom", 3, "Main", new Vector3(1, 0, 0)),
			(4, "Main", 0.5f, "Center_top", new Vector3(0, 0, 1)), (4, "Main", 3, "Main", null),
			(4, "Center_top", 0.5f, "Main", new Vector3(-1, 0, 0)), (4, "Center_top", 3, "Main", new Vector3(1, 0, 0)),
			(5, "Main", 3, "Center_Bottom", new Vector3(0, 0, -1)), (5, "Main", 0.5f, "Main", null),
			(5, "Center_Bottom", 0.5f, "Main", new Vector3(-1, 0, 0)), (5, "Center_Bottom", 3, "Main", new Vector3(1, 0, 0)),
			(2, "Center_top", 1, "Top_Foward", new Vector3(1, 0, 0)), (2, "Top_Foward", 1, "Top_Center", new Vector3(0, 0, -1)),
			(2, "Top_Center", 1, "Bottom_Back", new Vector3(-1, 0, 0)), (2, "Bottom_Back", 1, "Center_top", new Vector3(0, 0, 1)),
			(2, "Center_Bottom", 1, "Bottom_Foward", new Vector3(1, 0, 0)), (2, "Bottom_Foward", 1, "Bottom_Center", new Vector3(0, 0, 1)),
			(2, "Bottom_Center", 1, "Top_Back", new Vector3(-1, 0, 0)), (2, "Top_Back", 1, "Center_Bottom", new Vector3(0, 0, -1)),
			(3, "Top_Foward", 1, "Top_Back", new Vector3(-1, 0, 0)), (3, "Bottom_Foward", 1, "Bottom_Back", new Vector3(-1, 0, 0)), (3, "Main", 1, "Main", null),
		};
		foreach ((int intersection, string from, float speed, string to, Vector3? delta) in rows)
		{
			// Setting the delta to (9,9,9) lets null rows prove nothing was written. Direction and
			// speed are set on the model directly, so no row depends on the one before it.
			Player.updateMovementVector(new Vector3(9, 9, 9));
			Model.direction = from;
			Model.speed = speed;
			Touch("Intersection_" + intersection);
			Assert.Equal(to, Model.direction);
			Near(delta ?? new Vector3(9, 9, 9), Player.delta);
		}
	}
}
