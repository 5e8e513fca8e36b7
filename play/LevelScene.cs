// Scenes 1..35, a level: the hero of the current character (Heroes), the HUD and its controls, the
// game manager with its pause and game over panels, the boss fight's arrow list and
// counter, the spawner with one enemy prefab per kind WaveInfo asks for, the effects helper, the
// ground, the background generator, and the main camera (a child of the hero, so it follows him;
// CameraScript keeps its height and rotation) carrying the BoxPoint markers where passing enemies
// wrap around. The tutorial (TutorialScene) builds the same world without the waves.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class LevelScene
{
	/// <summary>How far from the hero the spawner puts an enemy (just outside the camera's view).</summary>
	public const float SpawnDistance = 10f;
	/// <summary>The BoxPoint markers' distance from the hero.</summary>
	public const float BoxPointDistance = 12f;
	/// <summary>A background tile's width (GeneratorBackgroundScript's screen width).</summary>
	public const float BackgroundWidth = 11.15702f;
	/// <summary>Arrows in a boss fight.</summary>
	public const int ArrowCount = 4;

	/// <summary>What the level's objects are, for the tutorial to add to.</summary>
	public sealed class World
	{
		public Hero hero;
		public GameManagerTest game;
		public Spawner spawner;
		public Transform canvas, hud, controls;
		public SpecialEffectsHelper effects;
	}

	public static void Build()
	{
		Kit.Clear();
		int level = Application.loadedLevel;
		BuildWorld(level).spawner.enemies = EnemyPrefabs(level);
	}

	/// <summary>Everything of a level but the enemy prefabs. The spawner is built last so that all the
	/// objects it reads exist; the tutorial disables it.</summary>
	public static World BuildWorld(int level)
	{
		Persistent();
		var world = new World();

		// Effects and drops (SpecialEffectsHelper.Instance).
		var fx = Kit.Add<SpecialEffectsHelper>("SpecialEffectsHelper");
		fx.hitEffect1 = EffectPrefab("HitEffect1");
		fx.hitEffect2 = EffectPrefab("HitEffect2");
		fx.kunaiHitEffect = EffectPrefab("KunaiHitEffect");
		fx.effectLifeTime = 0.5f;
		fx.lifeDrop = DropPrefab("LifeDrop", true);
		fx.kunaiDrop = DropPrefab("KunaiDrop", true);
		fx.coinDrop = DropPrefab("CoinDrop", true);
		fx.manaDrop = DropPrefab("ManaDrop", false);
		world.effects = fx;

		// The ground under the fight.
		var ground = Kit.Obj("Ground", null, 0, -1.6f);
		ground.tag = "Ground";
		Kit.Box(ground, 4000f, 1f);

		// The screen: HUD, controls and panels.
		var canvas = Kit.Obj("LevelCanvas");
		var uiAnimator = Kit.Animator(canvas, "Idle");
		Transform c = canvas.transform;
		world.canvas = c;
		var hud = Kit.Panel("HUD", c, true);
		world.hud = hud.transform;
		var score = Kit.Label("Score", hud.transform, "0");
		var coin = Kit.Label("Coin", hud.transform, "0");
		var kunaiIcon = Kit.Add<IconKunaiScript>("IconKunai", hud.transform);
		Kit.Label("Kunai", kunaiIcon.transform);
		var healthBar = Kit.Add<HealthBarScript>("HealthBar", hud.transform);
		healthBar.isPlayer = true;
		healthBar.healthBar = Kit.Obj("HealthBarFill", healthBar.transform);
		Caption(healthBar.gameObject, "Health", () => $"{healthBar.current_Health}/{healthBar.max_Health}");

		var controls = Kit.Panel("ControlPanel", c, true);
		controls.AddComponent<ControlPanel>();
		world.controls = controls.transform;
		// Minato's level (18) has his own kunai buttons (MinatoKunaiButton, built with his hero).
		if (level != 18)
		{
			var kunaiButton = Kit.Add<KunaiButton>("KunaiButton", controls.transform);
			kunaiButton.coolTimeMax = 2f;
			kunaiButton.foreGround = Kit.Image("KunaiCooldown", kunaiButton.transform);
			Kit.Button("KunaiLeft", kunaiButton.transform, kunaiButton.ThrowLeft);
			Kit.Button("KunaiRight", kunaiButton.transform, kunaiButton.ThrowRight);
		}
		var healthItemButton = Kit.Button("HealthItem", controls.transform, null).gameObject.AddComponent<Btn_HealthItem>();
		healthItemButton.GetComponent<Button>().onClick.AddListener(healthItemButton.Use);
		Kit.Label("HealthItems", healthItemButton.transform).tag = "HealthButton";
		var manaItemButton = Kit.Button("ManaItem", controls.transform, null).gameObject.AddComponent<Btn_ManaItem>();
		manaItemButton.GetComponent<Button>().onClick.AddListener(manaItemButton.Use);
		Kit.Label("ManaItems", manaItemButton.transform).tag = "ManaButton";
		Kit.Add<ControllerPanelHolder>("ControllerPanelHolder", c);

		// The hero of the level's character (level N is character N's; 35 is character 23's
		// Rinnegan set), his skill buttons on the controls.
		var hero = Heroes.Build(level, controls.transform);
		world.hero = hero;
		manaItemButton.buttons = hero.skillButtons.ToArray();
		Kit.Screens.Add(hero.animator);

		// The main camera follows the hero; the BoxPoint markers ride on it, one each side.
		var camera = Kit.Obj("Main Camera", hero.gameObject.transform, 0, 1f);
		camera.transform.localPosition = new Vector3(0, 1f, -10f);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographicSize = 5f;
		camera.AddComponent<CameraScript>();
		var left = Kit.Obj("BoxPointLeft", camera.transform);
		left.transform.position = new Vector3(-BoxPointDistance, 0, 0);
		left.tag = "BoxPointLeft";
		Kit.Box(left, 1f, 6f, true);
		left.AddComponent<BoxPointLeft>();
		var right = Kit.Obj("BoxPointRight", camera.transform);
		right.transform.position = new Vector3(BoxPointDistance, 0, 0);
		right.tag = "BoxPointRight";
		Kit.Box(right, 1f, 6f, true);
		right.AddComponent<BoxPointRight>();

		// Background tiles around the hero.
		var backgroundSprites = new Sprite[7];
		for (int i = 0; i < backgroundSprites.Length; i++) backgroundSprites[i] = Kit.Sprite("background" + i, BackgroundWidth, 10f);
		var backgroundPrefab = Kit.Prefab("Background");
		Kit.Renderer(backgroundPrefab, BackgroundWidth, 10f);
		backgroundPrefab.AddComponent<BackgroundScript>().sprites = backgroundSprites;
		var generator = Kit.Add<GeneratorBackgroundScript>("BackgroundGenerator");
		generator.background = backgroundPrefab;
		generator.player = hero.gameObject.transform;
		generator.backGroundY = 1f;
		generator.scaleBackground = 1f;
		var firstTile = Kit.Obj("Background", null, 0, 1f);
		Kit.Renderer(firstTile, BackgroundWidth, 10f);
		firstTile.AddComponent<BackgroundScript>().sprites = backgroundSprites;
		generator.currentBackgrounds = new System.Collections.Generic.List<GameObject> { firstTile };

		// Panels: pause, game over (with the reward video).
		var game = Kit.Add<GameManagerTest>("GameManager");
		game.tag = "GameController";
		world.game = game;
		game.uiAnimator = uiAnimator;
		game.scoreLabel = score.gameObject;
		game.coin = coin;
		game.controllGroup = controls;
		game.delayGameOver = 1f;
		Kit.Button("Pause", hud.transform, game.Pause);

		var pause = Kit.Panel("PausePanel", c);
		game.pausePanel = pause;
		var resume = Kit.Button("Resume", pause.transform, game.Resume);
		// Resume's second listener brings back a Sharingan slow-down the pause ended.
		var mediator = world.hero.gameObject.GetComponent<Mediator>();
		var itachiMediator = world.hero.gameObject.GetComponent<ItachiMediator>();
		if (mediator) resume.onClick.AddListener(mediator.ResumeWhenSharingan);
		if (itachiMediator) resume.onClick.AddListener(itachiMediator.ResumeWhenSharingan);
		Kit.Button("Quit", pause.transform, game.Quit);

		var gameOver = Kit.Panel("GameOverPanel", c);
		game.gameOverGroup = gameOver;
		game.gameOver_score = Kit.Label("GameOverScore", gameOver.transform);
		game.gameOver_highScore = Kit.Label("GameOverHighScore", gameOver.transform);
		var buttons = Kit.Button("RePlay", gameOver.transform, null).gameObject.AddComponent<ButtonScript>();
		buttons.GetComponent<Button>().onClick.AddListener(buttons.RePlay);
		Kit.Button("Quit", gameOver.transform, game.Quit);
		Kit.Button("Share", gameOver.transform, buttons.Share);
		Kit.Button("Rate", gameOver.transform, buttons.Rate);
		var overPanel = gameOver.AddComponent<GameOverPanelScript>();
		var rewardButton = Kit.Button("RewardVideo", gameOver.transform, overPanel.ClickRewardBtn);
		rewardButton.gameObject.AddComponent<RewardVideoBtn>();
		rewardButton.gameObject.SetActive(false);
		overPanel.rewardVideoBtn = rewardButton.gameObject;
		var rewardPanel = Kit.Panel("RewardPanel", gameOver.transform);
		overPanel.rewardPanel = rewardPanel;
		Kit.Button("Yes", rewardPanel.transform, overPanel.ClickYes);
		Kit.Button("No", rewardPanel.transform, overPanel.ClickNo);

		BossFight(c);

		var spawner = Kit.Add<Spawner>("Spawner");
		spawner.player = hero.gameObject.transform;
		spawner.spawnDistance = SpawnDistance;
		spawner.spawnDelay = 1.5f;
		spawner.delayBetweenWaves = 2f;
		spawner.enemies = new GameObject[0];
		world.spawner = spawner;
		game.spawner = spawner;
		return world;
	}

	/// <summary>The persistent objects the menu makes (DataScript, SoundManager, AdmobManager), made
	/// here only when the level is started without the menu before it.</summary>
	static void Persistent()
	{
		if (DataScript.Instance) return;
		Kit.Add<DataScript>("DataScript");
		var sound = Kit.Obj("SoundManager");
		sound.AddComponent<AudioSource>();
		Kit.Placeholders(sound.AddComponent<SoundManager>());
		Kit.Add<AdmobManager>("AdmobManager");
	}

	// ---- the boss fight's arrows and counter ----
	static void BossFight(Transform c)
	{
		var holder = Kit.Add<MoveListHolder>("MoveListHolder", c);
		var moveList = Kit.Panel("MoveList", c);
		var counterPanel = Kit.Panel("BossCounter", c);
		var counter = counterPanel.AddComponent<BossCounter>();
		counter.speeds = new[] { 0.3f, 0.3f, 0.4f, 0.45f };
		counter.foreGround = Kit.Obj("BossCounterFill", counterPanel.transform);
		Caption(counterPanel, "BossTime", () => counter.progress.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));

		var list = moveList.AddComponent<MoveListController>();
		list.numArrow = ArrowCount;
		list.bossCounter = counterPanel;
		list.skillName = Heroes.FinishingSkill;
		list.arrows = new ArrowScript[ArrowCount];
		string[] looks = { "left", "right", "correct", "wrong" };
		for (int i = 0; i < ArrowCount; i++)
		{
			// Arrows start hidden: InitMoveList shows them, which wakes them before it sets their sprite.
			var arrow = Kit.Obj("Arrow" + (i + 1), moveList.transform, i, 0, false);
			var sr = arrow.AddComponent<SpriteRenderer>();
			var script = arrow.AddComponent<ArrowScript>();
			script.sprites = new Sprite[looks.Length];
			for (int k = 0; k < looks.Length; k++) script.sprites[k] = Kit.Sprite(looks[k]);
			Caption(arrow, arrow.name, () => sr.sprite != null ? sr.sprite.name : "");
			list.arrows[i] = script;
		}
		holder.controller = moveList;
	}

	// ---- the enemies ----
	/// <summary>The spawner's prefabs: kind k (WaveInfo) is enemies[k - 1].
	/// 1 Enemy, 2 StopableEnemy, 3 AppearEnemy (throws bomb birds), 4 FastAttackEnemy, 5 TeleportEnemy,
	/// 6 BombirdEnemy, 7 DeidaraBoss (WaveInfo never asks for kind 7), 8 Enemy with 3 health,
	/// 9 StopableEnemy with 2 health, 10 the level's boss (LevelBoss; WaveInfo asks for it in waves 16 and 22).</summary>
	public static GameObject[] EnemyPrefabs(int level)
	{
		var smallBird = BirdPrefab("DeidaraBird", 1, true, 4f);
		var bigBird = BirdPrefab("BigBird", 2, false, 3f);
		var deidara = BossPrefab<DeidaraBoss>("DeidaraBoss", smallBird);
		return new[]
		{
			Walker<Enemy>("Ninja", 1, 2f),
			Stopper("StopNinja", 1, 2f),
			Appearer(smallBird, bigBird),
			FastAttacker(),
			Teleporter(),
			BirdPrefab("BombBird", 3, false, 2.5f),
			deidara,
			Walker<Enemy>("StrongNinja", 3, 2.5f),
			Stopper("StrongStopNinja", 2, 2.5f),
			LevelBoss(level, deidara),
		};
	}

	/// <summary>The level's boss, by build index in turn: 1 the shark Boss, 2 DeidaraBoss, 3 Kidomaru,
	/// 4 Sakon, 5 the shark Boss again, and so on to 35.</summary>
	static GameObject LevelBoss(int level, GameObject deidara)
	{
		switch ((level - 1) % 4)
		{
			case 0: return BossPrefab<Boss>("Boss", SharkPrefab());
			case 1: return deidara;
			case 2: return Kidomaru();
			default: return Sakon();
		}
	}

	/// <summary>Kidomaru: his skill jumps and stops in the air (RealAttack), where he shoots his arrow
	/// down at the hero. The stand-in moves no body by force, so the arrow leaves from the jump's height,
	/// whence its slant course meets the hero.</summary>
	static GameObject Kidomaru()
	{
		var arrow = Kit.Prefab("KidomaruArrow");
		Kit.Renderer(arrow, 0.5f, 0.2f);
		Kit.Box(arrow, 0.5f, 0.2f, true);
		arrow.AddComponent<KidomaruArrow>().moveSpeed = 5f;
		var b = BossPrefab<Boss>("Kidomaru", arrow, "Jump");
		b.AddComponent<KidomaruBoss>().upForce = 500f;
		b.GetComponent<Boss>().skillPoint.localPosition = new Vector3(-0.8f, 2f, 0);
		var anim = b.GetComponent<Animator>();
		anim.AddEvent("Skill", 0.6f, "StopInAir");
		anim.AddEvent("RealAttack", 0.2f, "GenSkillObject");
		return b;
	}

	/// <summary>Sakon: his skill calls his two halves beside the hero (GenSakon), the left one brings
	/// the gate down on him; leaving, Sakon takes gate and halves away (DissappearGate).</summary>
	static GameObject Sakon()
	{
		var gate = Kit.Prefab("Gate");
		// Its pivot at its top (ShowGate puts it 10 above the hero), the gate reaches the ground at once:
		// the stand-in has no gravity to drop it.
		Kit.Box(gate, 3f, 12f).offset = new Vector2(0, -6f);
		gate.AddComponent<Rigidbody2D>();
		Kit.Animator(gate, "Gate").AddEvent("GateDissappear", 0.3f, "Remove");
		gate.AddComponent<Gate>().effect = Kit.Obj("GateEffect", gate.transform, 0, 0, false);
		var b = BossPrefab<Boss>("Sakon", null, "GenSakon");
		b.GetComponent<Animator>().AddEvent("Dissappear", 0.2f, "DissappearGate");
		var sakon = b.AddComponent<SakonBoss>();
		sakon.leftSakon = SakonHalf<SakonLeft>("SakonLeft");
		sakon.leftSakon.GetComponent<SakonLeft>().gate = gate;
		sakon.rightSakon = SakonHalf<SakonRight>("SakonRight");
		return b;
	}

	static GameObject SakonHalf<T>(string name) where T : Component
	{
		var p = Kit.Prefab(name);
		p.AddComponent<T>();
		Kit.Animator(p, "Appear").AddEvent("Appear", 0.3f, "ShowGate");
		return p;
	}

	/// <summary>The body every enemy has: tag Enemy, sprite, box, rigidbody, animator, its script,
	/// DropItem and GameOverScript.</summary>
	static T Body<T>(string name, string defaultState, float w = 1f, float h = 2f) where T : AbstractEnemy
	{
		var p = Kit.Prefab(name);
		p.tag = "Enemy";
		Kit.Renderer(p, w, h);
		Kit.Box(p, w, h);
		p.AddComponent<Rigidbody2D>();
		Kit.Animator(p, defaultState);
		var script = p.AddComponent<T>();
		Drop(p);
		p.AddComponent<GameOverScript>();
		return script;
	}

	/// <summary>An enemy's drop: cumulative chances life 5%, kunai 15%, coins 40%, mana 5%, else none.</summary>
	public static DropItem Drop(GameObject enemy)
	{
		var drop = enemy.AddComponent<DropItem>();
		drop.percentLife = 0.05f;
		drop.percentKunai = 0.2f;
		drop.percentCoin = 0.6f;
		drop.percentMana = 0.65f;
		drop.coinValue = 10;
		drop.kunaiValue = 2;
		drop.lifeValue = 1;
		return drop;
	}

	/// <summary>The walking, attacking ninja's values and events (Enemy and its subclasses).</summary>
	static void Fighter(Enemy e, int health, float speed)
	{
		e.rayOrigion = Kit.Obj("RayOrigin", e.transform).transform;
		e.health = health;
		e.moveSpeed = speed;
		e.attackLength = 1f;
		e.ATTACK_COOLDOWN = 2f;
		e.attackCooldown = 1f;
		e.deltaXPullBack = 1.5f;
		e.speedPullBack = 6f;
		e.stunCooldown = 0.5f;
		var anim = e.GetComponent<Animator>();
		anim.AddEvent("Attack", 0.5f, "CastAttack");
		anim.AddEvent("Attack", 0.7f, "FinishAttack");
		anim.AddEvent("Dying", 0.5f, "RemoveAfterTime", 0.5f);
	}

	static GameObject Walker<T>(string name, int health, float speed) where T : Enemy
	{
		var e = Body<T>(name, "Running");
		Fighter(e, health, speed);
		return e.gameObject;
	}

	static GameObject Stopper(string name, int health, float speed)
	{
		var e = Body<StopableEnemy>(name, "Running");
		Fighter(e, health, speed);
		e.originalAttackLength = 1f;
		return e.gameObject;
	}

	static GameObject Appearer(GameObject smallBird, GameObject bigBird)
	{
		var e = Body<AppearEnemy>("DeidaraNinja", "Appear");
		Fighter(e, 1, 2f);
		e.skillObjects = new[] { smallBird, bigBird };
		e.spawmSkillPoint = Kit.Obj("SkillPoint", e.transform, -0.8f, 0).transform;
		e.percent_skill_attack = 0.5f;
		e.percent_big_bird = 0.8f;
		var anim = e.GetComponent<Animator>();
		anim.AddEvent("Appear", 0.5f, "Appear");
		anim.AddEvent("SkillAttack", 0.3f, "Shoot");
		anim.AddEvent("SkillAttack", 0.6f, "FinishSkillAttack");
		return e.gameObject;
	}

	static GameObject FastAttacker()
	{
		var e = Body<FastAttackEnemy>("FastNinja", "Running");
		Fighter(e, 1, 2f);
		e.isRunning = true;
		e.originalAttackLength = 0.4f;
		e.fastAttackSpeed = 10f;
		e.fastAttackLength = 0.6f;
		e.timeBeforeFastAttack = 1f;
		e.GetComponent<Animator>().AddEvent("PrepareAttack", 0.2f, "SetFastMoveSpeed");
		return e.gameObject;
	}

	static GameObject Teleporter()
	{
		var e = Body<TeleportEnemy>("TeleportNinja", "Running");
		Fighter(e, 2, 2.5f);
		e.teleportDistance = 2.5f;
		var anim = e.GetComponent<Animator>();
		anim.AddEvent("Teleport", 0.3f, "Teleport");
		anim.AddEvent("Appear", 0.3f, "SetNonTeleporting");
		return e.gameObject;
	}

	/// <summary>A bomb bird: flies at the hero and explodes on him; a Deidara skill bird counts score
	/// instead of a kill.</summary>
	static GameObject BirdPrefab(string name, int health, bool deidaraSkill, float speed)
	{
		var b = Body<BombirdEnemy>(name, "Fly", 0.8f, 0.8f);
		b.rayOrigion = Kit.Obj("RayOrigin", b.transform).transform;
		b.health = health;
		b.isDeidaraSkill = deidaraSkill;
		b.moveSpeed = speed;
		b.attackLength = 0.6f;
		b.isRunning = true;
		b.deltaXPullBack = 2f;
		b.speedPullBack = 6f;
		b.stunCooldown = 0.5f;
		int stuns = Math.Max(1, health - 1);
		b.colors = new Color[stuns];
		b.stunCooldowns = new float[stuns];
		for (int i = 0; i < stuns; i++) { b.colors[i] = new Color(1f, 1f - 0.4f * (i + 1), 0.2f); b.stunCooldowns[i] = 0.5f; }
		var anim = b.GetComponent<Animator>();
		anim.AddEvent("Explosion", 0.3f, "BombBirdDie");
		anim.AddEvent("Explosion", 0.4f, "RemoveAfterTime", 0.1f);
		return b.gameObject;
	}

	/// <summary>A boss: walks in, stops by the hero (the arrow list shows), strikes with its skill
	/// object when the arrows fail, or dies to the hero's finishing skill.</summary>
	static GameObject BossPrefab<T>(string name, GameObject skillObject, string skillEvent = "GenSkillObject") where T : Boss
	{
		var b = Body<T>(name, "Appear", 1.5f, 2.5f);
		ConfigureBoss(b, skillObject, skillEvent);
		return b.gameObject;
	}

	/// <summary>A boss's values and events (also the tutorial's boss); its skill state starts with skillEvent.</summary>
	public static void ConfigureBoss(Boss b, GameObject skillObject, string skillEvent = "GenSkillObject")
	{
		b.stopRange = 3f;
		b.moveSpeed = 2f;
		b.skillName = "Skill";
		b.skillObject = skillObject;
		b.skillPoint = Kit.Obj("SkillPoint", b.transform, -0.8f, 0).transform;
		b.delayBeforeDissappear = 1.5f;
		var anim = b.GetComponent<Animator>();
		anim.AddEvent("Appear", 0.5f, "Appear");
		anim.AddEvent("Idle", 0f, "ProcessWhenMeetBoss");
		anim.AddEvent("Skill", 0.3f, skillEvent);
		anim.AddEvent("Dissappear", 0.3f, "ProcessWhenFinishFaceBoss");
		anim.AddEvent("Dissappear", 0.3f, "SetPlayerCanAttack");
		anim.AddEvent("Dissappear", 0.4f, "RemoveAfterTime", 0.1f);
		anim.AddEvent("Dying", 0.5f, "RemoveAfterTime", 0.5f);
	}

	/// <summary>The boss's skill object: a shark that swims at the hero and bites him.</summary>
	public static GameObject SharkPrefab()
	{
		var p = Kit.Prefab("Shark");
		Kit.Renderer(p, 2f, 1f);
		Kit.Box(p, 2f, 1f, true);
		p.AddComponent<Shark>().moveSpeed = 8f;
		var anim = Kit.Animator(p, "Move");
		anim.AddEvent("Move", 0f, "StartMove");
		anim.AddEvent("Move", 2f, "Remove");
		return p;
	}

	// ---- effects and drops ----
	static GameObject EffectPrefab(string name)
	{
		var p = Kit.Prefab(name);
		Kit.Renderer(p);
		return p;
	}

	/// <summary>A drop that floats up and is removed by its ItemDrop; the amount shows in its Text.</summary>
	static GameObject DropPrefab(string name, bool amount)
	{
		var p = Kit.Prefab(name);
		Kit.Renderer(p, 0.5f, 0.5f);
		p.AddComponent<ItemDrop>().speed = 5f;
		if (amount) Kit.Label(name, p.transform);
		return p;
	}

	/// <summary>Shows in a child Text what a placeholder sprite or bar would show on a screen, so that
	/// `show` prints it (the arrows' directions, the health, the boss counter).</summary>
	static void Caption(GameObject go, string name, Func<string> read)
	{
		var caption = go.AddComponent<Caption>();
		caption.text = Kit.Label(name, go.transform);
		caption.read = read;
	}
}

/// <summary>The start's display of a value that a screen would draw as a picture: each frame it
/// writes what read gives into its Text.</summary>
public class Caption : MonoBehaviour
{
	public Text text;
	[NonSerialized] public Func<string> read;

	void LateUpdate()
	{
		if (read != null) text.text = read();
	}
}
