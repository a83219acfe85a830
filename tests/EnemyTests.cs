/*
 * Tests each enemy script, with most soldier and shooter cases driven row by row from the Soldiers
 * and Shooters tables through reflection. Scripts are attached by Type, and their engaged state is
 * read and written through the one public static bool that Flag finds, so a test can start a
 * shooter's fire with no soldier in the scene. Field builds the player, Cube, the patrol points
 * and a score component whose GameScore and count confirm a kill scored 100 once. Faces judges
 * facing by the angle between the +z forward and a target, and TenthHitExplodes holds the
 * explosion checks shared by helicopters and tanks after their first hit.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Foot soldiers, their fire, helicopters, tanks, spawning and effects.</summary>
public class EnemyTests : EngineTest
{
	/// <summary>The one static hit flag that a script's shooter reads.</summary>
	private static FieldInfo Flag(Type script)
	{
		// Single throws unless the class has exactly one public static bool, and since the field
		// is static, GetValue and SetValue take null for the instance.
		return script.GetFields(BindingFlags.Public | BindingFlags.Static).Single(f => f.FieldType == typeof(bool));
	}

	private static bool Faces(GameObject go, Vector3 target)
	{
		Vector3 forward = go.transform.TransformDirection(new Vector3(0, 0, 1));
		Vector3 to = target - go.transform.position;
		float length = Vector3.Distance(target, go.transform.position);
		// The unit forward dotted with the offset, over its length, is the cosine of the angle
		// between them; above 0.99 means within about 8 degrees. A target at the object's own
		// position gives 0/0, NaN, and so false.
		return (forward.x * to.x + forward.y * to.y + forward.z * to.z) / length > 0.99f;
	}

	/// <summary>The player, the score object and every patrol point the soldiers look up.</summary>
	private static score Field()
	{
		Scenes.Obj("Player");
		Scenes.Obj("Cube");
		for (int i = 1; i <= 31; i++)
		{
			// Odd points sit at x 20 and even ones at x -20, stepping 5 along z: point1 at
			// (20,0,305), point2 at (-20,0,310), point11 at (20,0,355).
			Scenes.Obj("point" + i, i % 2 == 0 ? -20 : 20, 0, 300 + 5 * i);
		}
		for (int i = 1; i <= 3; i++)
		{
			Scenes.Obj("walkpoint" + i, 0, 0, 330);
		}
		return With<score>("score");
	}

	/// <summary>Soldier class, hits that kill it, its death clip, the range it engages in unhit (0: only when hit), and whether the firstshoot1 death scores.</summary>
	private static readonly object[][] Soldiers =
	{
		new object[] { typeof(AI1), 4, "MFT_Die_knocked_forward", 160f, true },
		new object[] { typeof(AI2), 4, "MG_Die_on_back", 0f, false },
		new object[] { typeof(AI3), 4, "Die_knocked_forward", 0f, false },
		new object[] { typeof(AI4), 4, "MFT_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI5), 4, "MG_Die_on_back", 70f, false },
		new object[] { typeof(AI6), 4, "Die_knocked_forward", 160f, false },
		new object[] { typeof(AI7), 9, "MFT_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI8), 9, "MG_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI9), 9, "Die_knocked_forward", 0f, false },
		new object[] { typeof(AI10), 4, "Die_knocked_forward", 0f, false },
		new object[] { typeof(AI11), 4, "MG_Die_knocked_forward", 160f, false },
		new object[] { typeof(AI12), 4, "MG_Die_knocked_forward", 160f, true },
		new object[] { typeof(AI13), 4, "MFT_Die_knocked_forward", 160f, false },
		new object[] { typeof(AI14), 9, "MG_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI15), 4, "Die_knocked_forward", 0f, false },
		new object[] { typeof(AI16), 4, "MFT_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI17), 9, "MFT_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI18), 9, "MFT_Die_knocked_forward", 0f, false },
		new object[] { typeof(AI19), 9, "MFT_Die_knocked_forward", 0f, true },
		new object[] { typeof(AI20), 9, "MFT_Die_knocked_forward", 0f, true },
		new object[] { typeof(AINORM), 4, "Die_knocked_forward", 160f, true },
		new object[] { typeof(AIi7), 4, "MFT_Die_knocked_backward", 0f, false },
		new object[] { typeof(AIi8), 4, "MG_Die_knocked_forward", 160f, true },
		new object[] { typeof(AIi9), 4, "MG_Die_knocked_forward", 160f, true },
	};

	[Fact]
	public void EverySoldierEngagesThenDiesAfterItsHitsAndScoresOnce()
	{
		foreach (object[] row in Soldiers)
		{
			Type script = (Type)row[0];
			int hits = (int)row[1];
			float range = (float)row[3];
			Host.Reset();
			score s = Field();
			GameObject soldier = Scenes.Obj("soldier", 0, 0, 300);
			soldier.AddComponent<Animation>();
			Add(soldier, script);
			// Half a second with no hit and the player where Field left it must leave the flag
			// down.
			Host.Run(0.5f);
			Assert.False((bool)Flag(script).GetValue(null), script.Name);
			if (range > 0)
			{
				// The player moves 20 units inside the engage range: for range 160 to z 160, 140
				// from the soldier.
				GameObject.Find("Player").transform.position = new Vector3(0, 0, 300 - range + 20);
				Host.Frame();
			}
			else
			{
				soldier.SendMessage("HitByBullet");
				Host.Frame();
				// A soldier that engages only when hit takes its first hit here, and it counts
				// toward the kill, so the loop sends one fewer.
				hits--;
			}
			Assert.True((bool)Flag(script).GetValue(null), script.Name);
			Assert.True(Faces(soldier, GameObject.Find("Player").transform.position), script.Name);
			// This leaves exactly one hit to go: for AI2 with 4, one above, two here and the last
			// below; for AI1 with 4, three here and the last below.
			for (int i = 1; i < hits; i++)
			{
				soldier.SendMessage("HitByBullet");
			}
			Host.Run(1f);
			// With all but the last hit the soldier must still be there a second later, with no
			// score.
			Assert.Same(soldier, GameObject.Find("soldier"));
			Assert.Equal(0, s.GameScore);
			soldier.SendMessage("HitByBullet");
			Host.Frame();
			Assert.True(soldier.GetComponent<Animation>().IsPlaying((string)row[2]), script.Name);
			Assert.False((bool)Flag(script).GetValue(null), script.Name);
			// The death clip, once begun, is not stopped and begun again while the player is in range.
			int starts = soldier.GetComponent<Animation>().starts;
			Host.Run(0.4f);
			Assert.Equal(starts, soldier.GetComponent<Animation>().starts);
			// 0.4 + 4.6 = 5 seconds after death the soldier is gone and scored once at 100.
			Host.Run(4.6f);
			Assert.Null(GameObject.Find("soldier"));
			Assert.Equal(100, s.GameScore);
			Assert.Equal(1, s.count);
		}
	}

	[Fact]
	public void TheOtherDeathKillsEverySoldierAndScoresWhereItsClassDoes()
	{
		foreach (object[] row in Soldiers)
		{
			Host.Reset();
			score s = Field();
			GameObject soldier = Scenes.Obj("soldier", 0, 0, 300);
			soldier.AddComponent<Animation>();
			Component ai = Add(soldier, (Type)row[0]);
			Host.Frame();
			((Type)row[0]).GetField("firstshoot1").SetValue(ai, 2);
			Host.Frame();
			Assert.True(soldier.GetComponent<Animation>().IsPlaying((string)row[2]));
			Host.Run(5f);
			Assert.Null(GameObject.Find("soldier"));
			// Only classes marked true in the table's last column score 100 for this death; the
			// rest leave 0.
			Assert.Equal((bool)row[4] ? 100 : 0, s.GameScore);
		}
	}

	[Fact]
	public void PatrollingSoldierWalksBetweenItsPointsAndTheRouteSoldierStopsAtItsEnd()
	{
		Field();
		// The player is moved far from both walkers.
		GameObject.Find("Player").transform.position = new Vector3(0, 0, -500);
		GameObject walker = Scenes.Obj("walker", 0, 0, 300);
		walker.AddComponent<Animation>();
		AI4 patrol = walker.AddComponent<AI4>();
		Vector3 point1 = GameObject.Find("point1").transform.position;
		float start = Vector3.Distance(walker.transform.position, point1);
		Host.Run(8f);
		// point1 starts about 20.6 away; 16 units closer after 8 seconds is a walk of 2 units per
		// second.
		Assert.Equal(start - 16, Vector3.Distance(walker.transform.position, point1), 0.1f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("MFT_Walking"));
		Host.Run(2f);
		// By 10 seconds the walker has turned toward point2, shown by movetowards and its facing.
		Assert.Equal(2, patrol.movetowards);
		Assert.True(Vector3.Distance(walker.transform.position, point1) > 3);
		Assert.True(Faces(walker, GameObject.Find("point2").transform.position));

		GameObject route = Scenes.Obj("route", 20, 0, 300);
		route.AddComponent<Animation>();
		route.AddComponent<AI5>();
		Host.Run(120f, 0.1f);
		// After 120 seconds the AI5 soldier must stand 1.6 to 2 units from point11 at (20,0,355),
		// idle and facing the player.
		Assert.InRange(Vector3.Distance(route.transform.position, GameObject.Find("point11").transform.position), 1.6f, 2f);
		Assert.True(route.GetComponent<Animation>().IsPlaying("MG_IDLE"));
		Assert.True(Faces(route, GameObject.Find("Player").transform.position));
	}

	/// <summary>Shooter, the class and flag it follows, its shoot point, its first delay and its bullet speed.</summary>
	private static readonly object[][] Shooters =
	{
		new object[] { typeof(shoot_enemy1), typeof(AI4), "shootpoint1", 0.2f, 100f },
		new object[] { typeof(shoot_enemy2), typeof(AI2), "shootpoint2", 0.2f, 100f },
		new object[] { typeof(shoot_enemy3), typeof(AI3), "shootpoint3", 0.2f, 100f },
		new object[] { typeof(shoot_enemy4), typeof(AI1), null, 0.2f, 50f },
		new object[] { typeof(shoot_enemy5), typeof(AI5), "shootpoint5", 0.2f, 100f },
		new object[] { typeof(shoot_enemy6), typeof(AI6), "shootpoint6", 0.2f, 100f },
		new object[] { typeof(shoot_enemy7), typeof(AI7), "shootpoint7", 3f, 100f },
		new object[] { typeof(shoot_enemy8), typeof(AI8), "shootpoint8", 3f, 100f },
		new object[] { typeof(shoot_enemy9), typeof(AI9), "shootpoint9", 3f, 100f },
		new object[] { typeof(shoot_enemy10), typeof(AI10), "shootpoint10", 0.2f, 100f },
		new object[] { typeof(shoot_enemy11), typeof(AI11), "shootpoint11", 0.2f, 100f },
		new object[] { typeof(shoot_enemy12), typeof(AI12), "shootpoint12", 0.2f, 100f },
		new object[] { typeof(shoot_enemy13), typeof(AI13), "shootpoint13", 0.2f, 100f },
		new object[] { typeof(shoot_enemy14), typeof(AI14), "shootpoint14", 0.2f, 100f },
		new object[] { typeof(shoot_enemy15), typeof(AI15), "shootpoint15", 0.2f, 100f },
		new object[] { typeof(shoot_enemy16), typeof(AI16), "shootpoint16", 0.2f, 100f },
		new object[] { typeof(shoot_enemy17), typeof(AI17), "shootpoint17", 0.2f, 100f },
		new object[] { typeof(shoot_enemy18), typeof(AI18), "shootpoint18", 0.2f, 100f },
		new object[] { typeof(shoot_enemy19), typeof(AI19), "shootpoint19", 0.2f, 100f },
		new object[] { typeof(shoot_enemy20), typeof(AI20), "shootpoint20", 0.2f, 100f },
		new object[] { typeof(shoot_enemyi7), typeof(AIi7), "shootpoint7", 0.2f, 100f },
		new object[] { typeof(shoot_enemyi8), typeof(AIi8), "shootpoint8", 0.2f, 100f },
		new object[] { typeof(shoot_enemyi9), typeof(AIi9), "shootpoint9", 0.2f, 100f },
	};

	[Fact]
	public void EveryShooterFiresTowardItsFacingWhileItsSoldierIsEngaged()
	{
		foreach (object[] row in Shooters)
		{
			Host.Reset();
			// shoot_enemy4's row has no shoot point; a shootpoint4 object is still placed, yet its
			// bullet must leave from the shooter at (1,0,1).
			GameObject point = Scenes.Obj((string)row[2] ?? "shootpoint4", 5, 2, 5);
			GameObject shooter = Scenes.Obj("shooter", 1, 0, 1);
			// Looking from (1,0,1) to (11,0,1) faces +x, so bullet velocity must be all x.
			shooter.transform.LookAt(new Vector3(11, 0, 1));
			((Type)row[0]).GetField("bullet").SetValue(Add(shooter, (Type)row[0]), Host.Prefab("bullet").AddComponent<Rigidbody>());
			FieldInfo flag = Flag((Type)row[1]);
			float first = (float)row[3];
			Host.Run(3.5f);
			Assert.Equal(0, Count("bullet(Clone)"));
			// The first bullet must come within 0.05 s either side of the row's first delay after
			// the flag goes up.
			flag.SetValue(null, true);
			Host.Run(first - 0.05f);
			Assert.Equal(0, Count("bullet(Clone)"));
			Host.Run(0.1f);
			GameObject bullet = Host.Objects.Single(o => o.name == "bullet(Clone)");
			Assert.Equal(1, Count("burst2(Clone)"));
			Assert.Equal(row[2] == null ? new Vector3(1, 0, 1) : new Vector3(5, 2, 5), bullet.transform.position);
			Vector3 v = bullet.GetComponent<Rigidbody>().velocity;
			Assert.Equal((float)row[4], v.x, 0.01f);
			Assert.Equal(0f, v.z, 0.01f);
			// Shots repeat every 2 seconds: 1.9 s after the first there is still one bullet, 0.1 s
			// later two.
			Host.Run(1.9f);
			Assert.Equal(1, Count("bullet(Clone)"));
			Host.Run(0.1f);
			Assert.Equal(2, Count("bullet(Clone)"));
			// Once the flag drops, 4 seconds pass with no new shot.
			flag.SetValue(null, false);
			Host.Run(4f);
			Assert.Equal(2, Count("bullet(Clone)"));
		}
	}

	/// <summary>Nine more hits make ten: the flag drops, one explosion shows at its point, the object goes after its delay and scores once.</summary>
	private static void TenthHitExplodes(GameObject target, string message, Type script, Vector3 explosion, float delay, score s)
	{
		for (int i = 0; i < 9; i++)
		{
			target.SendMessage(message);
		}
		// One frame after the tenth hit the flag must be down and an explosion clone at the given
		// point.
		Host.Frame();
		Assert.False((bool)Flag(script).GetValue(null));
		Assert.Equal(explosion, Host.Objects.First(o => o.name == "explosion(Clone)").transform.position);
		// The object must be gone once its delay passes, with one explosion for all ten hits and
		// one score of 100.
		Host.Run(delay + 0.1f);
		Assert.Null(GameObject.Find(target.name));
		Assert.Equal(1, Count("explosion(Clone)"));
		Assert.Equal(100, s.GameScore);
		Assert.Equal(1, s.count);
	}

	[Fact]
	public void ScriptedHelicopterDropsItsSoldiersAtTheThirdPointAndExplodesAtTheFifth()
	{
		Scenes.Obj("helipoint1", 0, 20, 50);
		Scenes.Obj("helipoint2", 50, 20, 50);
		Scenes.Obj("helipoint3", 50, 20, 100);
		Scenes.Obj("helipoint4", 0, 20, 100);
		Scenes.Obj("helipoint5", 0, 20, 150);
		Scenes.Obj("heliexplosion", 0, 25, 150);
		GameObject[] soldiers = { Scenes.Obj("soldier7"), Scenes.Obj("soldier8"), Scenes.Obj("soldier9") };
		GameObject heli = Scenes.Obj("heli", 0, 20, 0);
		heli.AddComponent<Animation>();
		// This explosion prefab is what appears as explosion(Clone) when the helicopter blows up.
		heli.AddComponent<helimovement>().muzzle = Host.Prefab("explosion");
		Host.Frame();
		Assert.DoesNotContain(soldiers, s => s.activeSelf);
		// Up to 1000 frames until the helicopter is within 2 of helipoint3.
		for (int i = 0; i < 1000 && Vector3.Distance(heli.transform.position, GameObject.Find("helipoint3").transform.position) >= 2; i++)
		{
			Host.Frame();
		}
		// The soldiers appear between 2.9 and 3.1 s after arrival, before any explosion.
		Host.Run(2.9f);
		Assert.DoesNotContain(soldiers, s => s.activeSelf);
		Host.Run(0.2f);
		Assert.All(soldiers, s => Assert.True(s.activeSelf));
		Assert.Equal(0, Count("explosion(Clone)"));
		// Within 10 more seconds the helicopter is gone and one explosion stands at heliexplosion,
		// (0,25,150).
		Host.Run(10f);
		Assert.Null(GameObject.Find("heli"));
		Assert.Equal(new Vector3(0, 25, 150), Host.Objects.Single(o => o.name == "explosion(Clone)").transform.position);
	}

	[Theory]
	[InlineData(typeof(helimov2), typeof(shoot_heli), "hpoint", "heliexplosion1", "helicopshoot", 125f)]
	[InlineData(typeof(helimov3), typeof(shoot_heli3), "hlpoint", "hexplosion", "hs", 440f)]
	public void PatrollingHelicopterEngagesWhenHitFiresVolleysAndExplodesAfterTenHits(Type script, Type guns, string points, string explosion, string gunPoints, float speed)
	{
		score s = Field();
		for (int i = 1; i <= 4; i++)
		{
			// Patrol points zigzag in z: (30,30,140), (60,30,100), (90,30,140), (120,30,100); all
			// four gun points share (0,25,60).
			Scenes.Obj(points + i, i * 30, 30, 100 + (i % 2) * 40);
			Scenes.Obj(gunPoints + i, 0, 25, 60);
		}
		Scenes.Obj(explosion, 0, 30, 150);
		GameObject heli = Scenes.Obj("heli", 0, 30, 100);
		heli.AddComponent<Animation>();
		script.GetField("muzzle").SetValue(Add(heli, script), Host.Prefab("explosion"));
		guns.GetField("bullet").SetValue(Add(heli, guns), Host.Prefab("bullet").AddComponent<Rigidbody>());
		// A second unhit must move the helicopter off its start with the flag still down.
		Host.Run(1f);
		Vector3 patrol = heli.transform.position;
		Assert.NotEqual(new Vector3(0, 30, 100), patrol);
		Assert.False((bool)Flag(script).GetValue(null));
		heli.SendMessage("AnimateHit");
		Host.Run(0.25f);
		Assert.True((bool)Flag(script).GetValue(null));
		// Once hit it stays where it was and faces the origin.
		Assert.Equal(patrol, heli.transform.position);
		Assert.True(Faces(heli, new Vector3(0, 0, 0)));
		// A volley shows four burst1 flashes but a single bullet, leaving the helicopter itself at
		// the row's speed, 125 or 440.
		Assert.Equal(4, Count("burst1(Clone)"));
		Rigidbody bullet = Host.Objects.Single(o => o.name == "bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(speed, Vector3.Distance(bullet.velocity, new Vector3(0, 0, 0)), 0.01f);
		Assert.Equal(patrol, bullet.transform.position);
		Host.Run(2f);
		// Two seconds on, a second volley brings the flashes to 8.
		Assert.Equal(8, Count("burst1(Clone)"));
		TenthHitExplodes(heli, "AnimateHit", script, new Vector3(0, 30, 150), 1f, s);
	}

	[Fact]
	public void SoldierFiresAtTheHelicopterAndTheHelicopterAnswers()
	{
		Scenes.Obj("armpoint1");
		Scenes.Obj("armpoint2");
		Scenes.Obj("soldierforheli");
		GameObject heli = Scenes.Obj("heli1", 0, 50, 100);
		heli.transform.LookAt(new Vector3(0, 50, 0));
		heli.AddComponent<forhelishoot>().bullet = Host.Prefab("bullet").AddComponent<Rigidbody>();
		Scenes.Obj("helishoot", 0, 48, 98);
		GameObject soldier = Scenes.Obj("gunner");
		soldier.AddComponent<Animation>();
		soldier.AddComponent<helisoldierAI>();
		Host.Frame();
		// One frame is enough for the gunner to engage: hit is set, it faces the helicopter and
		// plays Fire_standing.
		Assert.True(helisoldierAI.hit);
		Assert.True(Faces(soldier, heli.transform.position));
		Assert.True(soldier.GetComponent<Animation>().IsPlaying("Fire_standing"));
		// The helicopter's first bullet leaves helishoot between 2.9 and 3.1 s at 220 along -z,
		// the way LookAt toward (0,50,0) faces it.
		Host.Run(2.9f);
		Assert.Equal(0, Count("bullet(Clone)"));
		Host.Run(0.2f);
		Rigidbody bullet = Host.Objects.Single(o => o.name == "bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(new Vector3(0, 48, 98), bullet.transform.position);
		Assert.Equal(-220f, bullet.velocity.z, 0.01f);
		Host.Run(20f);
		Assert.Null(GameObject.Find("gunner"));
	}

	[Theory]
	[InlineData(typeof(tankAI1), typeof(tankshoot1), "tankexplode", "tankshootp1", "tankshootp2")]
	[InlineData(typeof(tankAI2), typeof(tankshoot2), "tank2exp", "tank2shootp2", "tank2shootp")]
	[InlineData(typeof(tankAI3), typeof(tankshoot3), "tank3exp", "tank3shootp2", "tank3shootp")]
	public void TankEngagesWhenHitShellsEveryTwoSecondsAndExplodesAfterTenHits(Type script, Type gun, string explosion, string shellPoint, string flashPoint)
	{
		score s = Field();
		Scenes.Obj(explosion, 0, 3, 80);
		Scenes.Obj(shellPoint, 0, 2, 78);
		Scenes.Obj(flashPoint, 0, 2, 77);
		GameObject tank = Scenes.Obj("tank", 30, 0, 80);
		script.GetField("muzzle").SetValue(Add(tank, script), Host.Prefab("explosion"));
		gun.GetField("bullet").SetValue(Add(tank, gun), Host.Prefab("shell").AddComponent<Rigidbody>());
		// Unhit for 3 seconds, the tank fires no shell.
		Host.Run(3f);
		Assert.Equal(0, Count("shell(Clone)"));
		tank.SendMessage("HitByBullet");
		Host.Frame();
		Assert.True((bool)Flag(script).GetValue(null));
		Assert.True(Faces(tank, new Vector3(0, 0, 0)));
		// Half a second after the hit one shell leaves the shell point at the tank's forward times
		// 100, with one burst5 flash at the flash point.
		Host.Run(0.5f);
		GameObject shell = Host.Objects.Single(o => o.name == "shell(Clone)");
		Assert.Equal(new Vector3(0, 2, 78), shell.transform.position);
		Assert.Equal(new Vector3(0, 2, 77), Host.Objects.Single(o => o.name == "burst5(Clone)").transform.position);
		Assert.Equal(tank.transform.TransformDirection(new Vector3(0, 0, 100)), shell.GetComponent<Rigidbody>().velocity);
		Host.Run(2f);
		Assert.Equal(2, Count("shell(Clone)"));
		// The hit above is the first, so nine more make ten; the tank is gone 2 seconds after.
		TenthHitExplodes(tank, "HitByBullet", script, new Vector3(0, 3, 80), 2f, s);
	}

	[Fact]
	public void SpawningPutsTwoOfEachSoldierAtTheirPointsAndSetsTheStagesByLevel()
	{
		Host.BuildList("menu", "a", "b", "c");
		int[] stages = { 2, 5, 7 };
		for (int level = 1; level <= 3; level++)
		{
			Host.Builder(new[] { "a", "b", "c" }[level - 1], () =>
			{
				foreach (string point in new[] { "spawnpointss", "sp", "pt" })
				{
					// Each point's x is the length of its prefix, 12 for spawnpointss and 2 for sp
					// and pt; points 1 and 2 sit at z 1 and 2.
					Scenes.Obj(point + 1, point.Length, 0, 1);
					Scenes.Obj(point + 2, point.Length, 0, 2);
				}
				With<gamemaster>("master");
			});
			Host.Load(new[] { "a", "b", "c" }[level - 1]);
			Host.Frame();
			Assert.Equal(stages[level - 1], The<gamemaster>("master").totalStages);
			for (int kind = 1; kind <= 3; kind++)
			{
				Vector3[] at = Host.Objects.Where(o => o.name == "soldier" + kind + "(Clone)").Select(o => o.transform.position).ToArray();
				float x = new[] { "spawnpointss", "sp", "pt" }[kind - 1].Length;
				// soldier1 clones go to spawnpointss, soldier2 to sp and soldier3 to pt, two each,
				// in the order of points 1 then 2.
				Assert.Equal(new[] { new Vector3(x, 0, 1), new Vector3(x, 0, 2) }, at);
			}
		}
		Host.Reset();
		With<spawn>("spawner", 5, 0, 5);
		Host.Frame();
		// A spawn component puts one Marine clone at its own position.
		Assert.Equal(new Vector3(5, 0, 5), Host.Objects.Single(o => o.name == "Marine(Clone)").transform.position);
	}

	[Fact]
	public void EffectsTurnAndRemoveThemselves()
	{
		GameObject turner = With<rotate>("turner").gameObject;
		With<destrythis>("debris");
		With<destroybullet>("bullet");
		With<muzzledestroy>("flash");
		// The flash lasts about 0.2 s: there at 0.15 s, gone at 0.25 s.
		Host.Run(0.15f);
		Assert.NotNull(GameObject.Find("flash"));
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("flash"));
		// Debris and bullet outlive 9.85 s and are gone by 10.05 s, a life of about 10 seconds.
		Host.Run(9.6f);
		Assert.NotNull(GameObject.Find("debris"));
		Assert.NotNull(GameObject.Find("bullet"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("debris"));
		Assert.Null(GameObject.Find("bullet"));
		Vector3 forward = turner.transform.TransformDirection(new Vector3(0, 0, 1));
		// After 10.05 s the forward has x = sin 99 degrees and no y, a turn about the vertical
		// axis with the sine of 99 degrees, e.g. 99 or 81.
		Assert.Equal((float)Math.Sin(Math.PI * 99 / 180), forward.x, 0.01f);
		Assert.Equal(0f, forward.y, 0.001f);
	}
}
