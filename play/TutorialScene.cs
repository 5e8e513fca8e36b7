// The tutorial level (build index 36, MenuScreenScript.tutorialLevel): the level's world (hero, HUD,
// game manager, boss fight UI, effects, camera) without waves, with the TutorialControler, its hint
// text, one enemy that walks up to the hero (TutorialEnemyDetector moves it; its Enemy script is off
// and only takes the hero's strike) and the tutorial boss (BossInTutorial), both shown by the
// controller when their step comes.
using UnityEngine;

public static class TutorialScene
{
	public static void Build()
	{
		Kit.Clear();
		var world = LevelScene.BuildWorld(1);
		// The spawner stays for the enemies' kill reports (Spawner.instance) but sends no waves.
		world.spawner.enabled = false;

		var tutorial = Kit.Add<TutorialControler>("TutorialControler");
		tutorial.tutorialText = Kit.Label("TutorialText", world.hud);
		tutorial.delayBeforeMenu = 2f;
		tutorial.enemy = Enemy();
		tutorial.boss = Boss();
	}

	/// <summary>The first step's enemy, hidden until the controller shows it, on the hero's right
	/// facing him.</summary>
	static AbstractEnemy Enemy()
	{
		var go = Kit.Obj("TutorialEnemy", null, 7f, 0, false);
		go.tag = "Enemy";
		Kit.Renderer(go, 1f, 2f);
		Kit.Box(go, 1f, 2f);
		go.AddComponent<Rigidbody2D>();
		var anim = Kit.Animator(go, "Running");
		anim.AddEvent("Dying", 0.5f, "RemoveAfterTime", 0.5f);
		var rayOrigin = Kit.Obj("RayOrigin", go.transform).transform;
		var detector = go.AddComponent<TutorialEnemyDetector>();
		detector.rayOrigionPoint = rayOrigin;
		detector.rayDirection = Vector2.left;
		detector.rayLength = 1f;
		detector.moveSpeed = 2f;
		var enemy = go.AddComponent<Enemy>();
		enemy.rayOrigion = rayOrigin;
		enemy.health = 1;
		// TutorialEnemyDetector walks it; the Enemy script only takes the strike.
		enemy.enabled = false;
		LevelScene.Drop(go);
		return enemy;
	}

	/// <summary>The second step's boss, hidden until the controller shows it, on the hero's right.</summary>
	static GameObject Boss()
	{
		var go = Kit.Obj("TutorialBoss", null, 9f, 0, false);
		go.tag = "Enemy";
		Kit.Renderer(go, 1.5f, 2.5f);
		Kit.Box(go, 1.5f, 2.5f);
		go.AddComponent<Rigidbody2D>();
		Kit.Animator(go, "Appear");
		var boss = go.AddComponent<BossInTutorial>();
		LevelScene.ConfigureBoss(boss, LevelScene.SharkPrefab());
		LevelScene.Drop(go);
		return go;
	}
}
