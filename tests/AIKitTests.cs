/*
 * Tests the AI-kit soldier's burst fire and its bullet, the roam action's choice of route, the hit
 * that swaps a soldier for a ragdoll, AnimFollow's box push and the touch test. Each test builds
 * objects, runs game time through Host and checks clones by name, positions or working-memory
 * items. Soldier and Attack go together: Soldier places the gun under the rig and fills the
 * memory, then Attack runs one Start, Execute, Stop cycle of EnemyAttack on the rig's AI and
 * expects SUCCESS.
 */
using System.Linq;
using AnimFollow;
using RAIN.Action;
using RAIN.Core;
using UnityEngine;
using Xunit;

/// <summary>The AI-kit soldiers, AnimFollow's box and the touch test.</summary>
public class AIKitTests : EngineTest
{
	/// <summary>A soldier rig with its gun as a child, the pause flag's holder and the player; the tree's actions run on the rig's AI.</summary>
	private static Attacking Soldier(AIRig rig)
	{
		// The pause component is switched off, and the pause test sets its isPaused flag directly.
		With<PauseG>("GUI").enabled = false;
		Scenes.Obj("Player", 0, 0, 50);
		GameObject gun = Scenes.Obj("gun");
		gun.transform.parent = rig.transform;
		gun.AddComponent<AudioSource>();
		Attacking attacking = gun.AddComponent<Attacking>();
		// A later test stops fire by setting isAtt to false, so the soldier fires only while this
		// item is true.
		rig.AI.WorkingMemory.SetItem("muzzle", gun);
		rig.AI.WorkingMemory.SetItem("isAtt", true);
		return attacking;
	}

	private static void Attack(AIRig rig)
	{
		EnemyAttack action = new EnemyAttack();
		action.Start(rig.AI);
		Assert.Equal(ActionResult.SUCCESS, action.Execute(rig.AI));
		action.Stop(rig.AI);
	}

	[Fact]
	public void AttackActionArmsTheSoldierWhoFiresBurstsAtThePlayer()
	{
		AIRig rig = With<AIRig>("soldier");
		Attacking gun = Soldier(rig);
		Host.Run(1f);
		Assert.Equal(0, Count("bullet(Clone)"));
		Attack(rig);
		Assert.True(gun.isAttack);
		Host.Run(1f);
		int burst = Count("bullet(Clone)");
		// One second of fire gives a burst of 7 or 8 bullets, each matched by one Muzzle clone and
		// one sound on the gun's AudioSource.
		Assert.InRange(burst, 7, 8);
		Assert.Equal(burst, Count("Muzzle(Clone)"));
		Assert.Equal(burst, gun.audio.oneShots);
		Assert.Equal(new Vector3(0, 0, 1), gun.transform.TransformDirection(new Vector3(0, 0, 1)));
		// No bullet in the next 1.9 seconds and a second burst in the 2 after; the bound 2 * burst
		// - 1 leaves room for frame timing, e.g. 15 or 16 for a burst of 8.
		Host.Run(1.9f);
		Assert.Equal(burst, Count("bullet(Clone)"));
		Host.Run(2f);
		Assert.InRange(Count("bullet(Clone)"), 2 * burst - 1, 2 * burst);
	}

	[Fact]
	public void SoldierHoldsFireWhilePausedFailedOrOutOfMemoryAndIsSilentWhenSoundIsOff()
	{
		AIRig rig = With<AIRig>("soldier");
		Attacking gun = Soldier(rig);
		Host.Frame();
		Attack(rig);
		// Seven seconds pass paused, then with the game over, then with isAtt false, and none of
		// them may give a bullet.
		The<PauseG>("GUI").isPaused = true;
		Host.Run(1f);
		The<PauseG>("GUI").isPaused = false;
		end.isover = true;
		Host.Run(3f);
		end.isover = false;
		rig.AI.WorkingMemory.SetItem("isAtt", false);
		Host.Run(3f);
		Assert.Equal(0, Count("bullet(Clone)"));
		rig.AI.WorkingMemory.SetItem("isAtt", true);
		// With Sound at 1 the soldier fires again yet plays no sound, so 1 means muted.
		PlayerPrefs.SetInt("Sound", 1);
		Host.Run(3f);
		Assert.True(Count("bullet(Clone)") > 0);
		Assert.Equal(0, gun.audio.oneShots);
	}

	[Fact]
	public void BulletFliesForwardAndHurtsOnlyThePlayer()
	{
		Scenes.Obj("health").AddComponent<healthgui>();
		GameObject player = Scenes.Obj("Player");
		player.tag = "Player";
		healthcontrol health = player.AddComponent<healthcontrol>();
		GameObject bullet = Scenes.Obj("bullet", 0, 0, 10);
		bullet.transform.LookAt(new Vector3(10, 0, 10));
		bullet.AddComponent<BulletMove>();
		GameObject other = Scenes.Obj("bullet2");
		other.AddComponent<BulletMove>();
		// LookAt from (0,0,10) to (10,0,10) faces the bullet along +x; 50 units in 0.5 s is about
		// 100 units per second.
		Host.Run(0.5f);
		// 30 frames of up to 0.1 random sideways jitter each.
		Assert.Equal(50f, bullet.transform.position.x, 2f);
		Assert.Equal(10f, bullet.transform.position.z, 2f);
		// Both hits remove their bullets by the next frame, but only the tagged player loses
		// health, to 255, with one blood splat.
		other.SendMessage("OnCollisionEnter", new Collision(Scenes.Obj("wall")));
		bullet.SendMessage("OnCollisionEnter", new Collision(player));
		Host.Frame();
		Assert.Null(GameObject.Find("bullet"));
		Assert.Null(GameObject.Find("bullet2"));
		Assert.Equal(255f, health.health);
		Assert.Equal(1, Count("BloodSplatEffect(Clone)"));
		GameObject late = Scenes.Obj("late");
		late.AddComponent<BulletMove>();
		// A bullet that hits nothing lasts between 1.45 and 1.55 seconds.
		Host.Run(1.45f);
		Assert.NotNull(GameObject.Find("late"));
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("late"));
	}

	[Fact]
	public void RoamTakesMoveOnLevelsOneFourAndFiveElseTheRouteOfTheNearestPoint()
	{
		string[] routes = { "RoofMove1", "RoofMove2", "RoofMove3", "RoofMove4", "RoofMove5", "RoofMove6", "RoofMove7", "move", "IdleP1", "IdleP2" };
		Host.BuildList("MainMenu", "1", "2", "3", "4", "5");
		AI ai = new AI();
		foreach (string level in new[] { "1", "2", "3", "4", "5" })
		{
			Host.Builder(level, () =>
			{
				for (int i = 0; i < routes.Length; i++)
				{
					Scenes.Obj(routes[i], 10 * i, 0, 0);
				}
				// Routes stand at x = 10 * i, so a soldier at x 31 is nearest RoofMove4 at x 30;
				// only levels 2 and 3 choose by distance, the rest get move.
				With<Nearest>("soldier", 31, 0, 0);
			});
			Host.Load(level);
			Host.Frame();
			new enemyRoam().Start(ai);
			Assert.Equal(level == "2" || level == "3" ? "RoofMove4" : "move", ai.WorkingMemory.GetItem<string>("path"));
		}
		Host.Load("2");
		Host.Frame();
		for (int i = 0; i < routes.Length; i++)
		{
			GameObject.Find("soldier").transform.position = new Vector3(10 * i + 1, 0, 0);
			Host.Frame();
			new enemyRoam().Start(ai);
			Assert.Equal(routes[i], ai.WorkingMemory.GetItem<string>("path"));
		}
		// At x 15 the soldier is 5 from both RoofMove2 and RoofMove3; the tie must go to
		// RoofMove2.
		GameObject.Find("soldier").transform.position = new Vector3(15, 0, 0);
		Host.Frame();
		new enemyRoam().Start(ai);
		Assert.Equal("RoofMove2", ai.WorkingMemory.GetItem<string>("path"));
	}

	[Fact]
	public void HitSoldierBecomesARagdollInItsPose()
	{
		GameObject soldier = Scenes.Obj("soldier");
		GameObject body = Scenes.Obj("UACK2012", 3, 0, 4);
		body.transform.LookAt(new Vector3(3, 0, 0));
		body.transform.parent = soldier.transform;
		soldier.AddComponent<Bullet_Hit>();
		Host.Frame();
		soldier.SendMessage("HitByBullet");
		GameObject ragdoll = Host.Objects.Single(o => o.name == "Soldier_rag(Clone)");
		Assert.Equal(body.transform.position, ragdoll.transform.position);
		Assert.Equal(body.transform.rotation, ragdoll.transform.rotation);
		Assert.False(body.activeSelf);
	}

	[Fact]
	public void HitPushesTheBoxAtTheHitPoint()
	{
		GameObject box = Scenes.Obj("box", 0, 1, 0);
		Rigidbody body = box.AddComponent<Rigidbody>();
		box.AddComponent<BoxHitByBullet_AF>();
		BulletHitInfo_AF hit = new BulletHitInfo_AF();
		hit.hitTransform = box.transform;
		hit.hitPoint = new Vector3(0, 2, 0);
		hit.bulletForce = new Vector3(10, 0, 0);
		box.SendMessage("HitByBullet", hit);
		// Velocity takes the force; spin is the offset (0,1,0) from box to hit point crossed with
		// the force (10,0,0), giving (0,0,-10).
		Assert.Equal(new Vector3(10, 0, 0), body.velocity);
		Assert.Equal(new Vector3(0, 0, -10), body.angularVelocity);
	}

	[Fact]
	public void TouchTestReadsTheStickAndEveryZone()
	{
		testdamage reader = With<testdamage>("touch");
		Host.Frame();
		reader.ctrl = With<TouchController>("CF-fpp");
		reader.ctrl.GetStick(testdamage.STICK_WALK).Set(new Vector2(0.5f, 0.5f));
		for (int zone = 0; zone <= testdamage.ZONE_PAUSE; zone++)
		{
			// The test only expects no errors while each zone is touched and then touched and
			// released twice within one frame.
			reader.ctrl.GetZone(zone).Touch(new Vector2(100, 100));
		}
		Host.Frame();
		for (int zone = 0; zone <= testdamage.ZONE_PAUSE; zone++)
		{
			reader.ctrl.GetZone(zone).Release();
			reader.ctrl.GetZone(zone).Touch(new Vector2(100, 100));
			reader.ctrl.GetZone(zone).Release();
		}
		Host.Run(0.5f);
		Assert.Empty(Host.Errors);
	}
}
