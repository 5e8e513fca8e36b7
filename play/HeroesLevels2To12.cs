// The heroes of levels 2..12: each character's Health, its Skill1 / Skill2 / SkillTwoSide scripts,
// the objects they drive, the animator's event tables and the skill buttons (Body gives the rest).
// States: Skill1, Skill2 (also the boss fight's finishing skill), Skill2Side, plus the extra
// states a script plays by name.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Heroes
{
	/// <summary>The hero of a level 2..12, or null for another level.</summary>
	static Hero BuildLevels2To12(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			case 2: return Sasuke2(controls, x, y);
			case 3: return Neji3(controls, x, y);
			case 4: return Rocklee4(controls, x, y);
			case 5: return Kakashi5(controls, x, y);
			case 6: return Jiraiya6(controls, x, y);
			case 7: return SasukeCS7(controls, x, y);
			case 8: return Kyubi8(controls, x, y);
			case 9: return Itachi9(controls, x, y);
			case 10: return Hokage10(controls, x, y);
			case 11: return Orochimaru11(controls, x, y);
			case 12: return Gaara12(controls, x, y);
			default: return null;
		}
	}

	// ---- character 2: Sasuke ----
	static Hero Sasuke2(Transform controls, float x, float y)
	{
		var hero = Body("Sasuke", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: Katon, the fire ball burns every enemy on its ray.
		var fire = go.AddComponent<FireSkill>();
		fire.nameState = "Skill1";
		fire.delayToReturnIdle = 0.2f;
		fire.fireBall = FireBall(go);
		AddEvents(anim, "Skill1", (0f, "MakeKatumSound"), (0.3f, "InitFireBall"), (0.8f, "FinishSkillAttack1"));

		// Skill2: Chidori dashes ahead and strikes what it passes.
		Chidori(go, anim);

		// SkillTwoSide: the Sharingan slows the world (the Mediator) until its counter runs out.
		Buttons(controls, hero);
		var sharingan = Sharingan(go, anim, controls, out GameObject counter);
		var mediator = go.AddComponent<Mediator>();
		mediator.attackScript = go.GetComponent<AttackScript>();
		mediator.moveScript = go.GetComponent<MoveScript>();
		mediator.fireSkill = fire;
		mediator.sharinganSkill = sharingan;
		mediator.flickerEffect = go.GetComponent<FlickerEffect>();
		mediator.fireBall = fire.fireBall;
		mediator.counter = counter;
		mediator.miss = mediator.attackScript.missAnimation;
		mediator.rate = 2f;

		Defend(go, anim, "Defend");
		return hero;
	}

	// ---- character 3: Neji ----
	static Hero Neji3(Transform controls, float x, float y)
	{
		var hero = Body("Neji", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: Kaiten strikes both sides around him; he takes no hit meanwhile.
		var kaiten = go.AddComponent<NejiSkill>();
		kaiten.nameState = "Skill1";
		kaiten.skillLength = 5f;
		kaiten.delayToReturnIdle = 0.2f;
		AddEvents(anim, "Skill1", (0f, "MakeSkillSound"), (0.2f, "StartHoiThien"), (1f, "FinishHoiThien"), (1f, "FinishSkillAttack1"));

		// Skill2 (base): the SkillHelper pushes a chakra blast ahead.
		var push = go.AddComponent<Skill2>();
		push.nameState = FinishingSkill;
		push.delayToReturnIdle = 0.2f;
		var chakra = SkillObject<NejiPushCharka>("PushCharka", null, 0, 1f, 2f, "Push", (0.1f, "Jump"), (1f, "Disable"));
		chakra.directionControl = go.GetComponent<DirectionControl>();
		chakra.fireBallPoint = Kit.Obj("PushPoint", go.transform, 1f, 0).transform;
		chakra.moveSpeed = 8f;
		chakra.deltaX = 0.5f;
		Helper(go, chakra.gameObject, chakra.fireBallPoint);
		anim.AddEvent(FinishingSkill, 0f, "MakeHandSealSound");
		anim.AddEvent(FinishingSkill, 0.3f, "SumonObject", 0);
		anim.AddEvent(FinishingSkill, 0.8f, "FinishSkillAttack2");

		// SkillTwoSide: the 64 palms strike the facing side (taps turn him) until skillTime ends.
		var combo = go.AddComponent<Neji64Combo>();
		combo.nameState = "64Start";
		combo.skillLength = 3f;
		combo.skillTime = 2f;
		combo.delayToReturnIdle = 0.2f;
		combo.effect = Effect("64Effect", go.transform, "Show", 5f, "Hide");
		combo.effect.AddComponent<OneTimeEffect>();
		combo.comboEffect = Effect("64ComboEffect", go.transform, "Show", 5f, "Hide");
		combo.comboEffect.AddComponent<OneTimeEffect>();
		AddEvents(anim, "64Start", (0f, "SetRayLength"), (0f, "EnableEffect"), (0.2f, "Start64Combo"));
		AddEvents(anim, "64End", (0f, "FinishSkill1"), (0.3f, "FinishSkillAttack2Side"));

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 4: Rocklee ----
	static Hero Rocklee4(Transform controls, float x, float y)
	{
		// RockLeeAttackControl: in the fast state taps play FastMove (no events: the move strikes).
		var hero = Body("Rocklee", x, y, typeof(RockLeeAttackControl));
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;
		NormalSpeed(go.GetComponent<AttackScript>());

		// Skill1: the Leaf Hurricane dash knocks away every enemy on its way.
		var dash = go.AddComponent<RockleeSkill2>();
		dash.nameState = "Skill1";
		dash.delayToReturnIdle = 0.2f;
		dash.skillLength = 1.5f;
		dash.deltaXMoveSkill = 4f;
		dash.slowSpeed = 2f;
		dash.fastSpeed = 12f;
		dash.dustEffect = Effect("Dust", null, "Show", 0.5f, "Hide");
		dash.dustEffect.AddComponent<OneTimeEffect>();
		dash.dustTransform = Kit.Obj("DustPoint", go.transform, -0.5f, -0.8f).transform;
		AddEvents(anim, "Skill1", (0f, "StartUseSkill2"), (0.1f, "ChangeToSkillMove"), (0.2f, "ShowDustEffect"),
			(0.6f, "StopSkillMove"), (0.7f, "FinishSkillAttack1"));

		// Skill2: the third gate, a vanishing dash to the first enemy and a kick.
		var gate3 = go.AddComponent<RockleeSkill3>();
		gate3.nameState = FinishingSkill;
		gate3.delayToReturnIdle = 0.2f;
		gate3.fastMoveSpeed = 15f;
		gate3.fastMoveAttackLength = 0.5f;
		gate3.distanceFastMove = 5f;
		gate3.actionStateName = "Kick";
		gate3.effect = Effect("Gate3Effect", go.transform, "Show", 0.5f, "Hide");
		gate3.effect.AddComponent<OneTimeEffect>();
		AddEvents(anim, FinishingSkill, (0f, "MakeSealSound"), (0.1f, "Start3Gate"), (0.3f, "Step1"));
		AddEvents(anim, "RockleeDissappear", (0.1f, "Step2"));
		AddEvents(anim, "Kick", (0.1f, "CastKickAttack"), (0.2f, "MakeSound"), (0.4f, "FinishRockleeSkill2"));
		AddEvents(anim, "Dissappear", (0.4f, "FinishRockleeSkill2"));

		// SkillTwoSide: opening the gates makes him fast until the counter runs out.
		var gates = go.AddComponent<RockleeSkill>();
		gates.nameState = "Skill2Side";
		gates.delayToReturnIdle = 0.2f;
		var counter = Counter("GateCounter", controls.parent, 6);
		counter.rockleeSkill = gates;
		counter.effect = Kit.Obj("GateAura", go.transform, 0, 0, false);
		counter.effect.AddComponent<RockleeOpenGateEffect>().startSprite = Kit.Renderer(counter.effect, 1.5f, 2.5f).sprite;
		gates.counter = counter.gameObject;
		AddEvents(anim, "Skill2Side", (0.2f, "BuffSpeed"), (0.5f, "FinishOpenGate"));

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 5: Kakashi ----
	static Hero Kakashi5(Transform controls, float x, float y)
	{
		var hero = Body("Kakashi", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: the water dragon flies ahead.
		var dragon = go.AddComponent<WaterDragonSkill>();
		dragon.nameState = "Skill1";
		dragon.delayToReturnIdle = 0.2f;
		dragon.waterDragon = WaterDragon();
		dragon.waterDragonPoint = Kit.Obj("WaterDragonPoint", go.transform, 1f, 0).transform;
		AddEvents(anim, "Skill1", (0f, "MakeHandSealSound"), (0.3f, "GenDragon"), (0.8f, "FinishSkillAttack1"));

		// Skill2: Raikiri (Chidori).
		Chidori(go, anim);

		// SkillTwoSide: the Sharingan's effect strikes both sides; its clip ends the skill.
		var sharingan = go.AddComponent<KakashiSharinganSkill>();
		sharingan.nameState = "Skill2Side";
		sharingan.delayToReturnIdle = 0.2f;
		sharingan.sharinganEffect = SkillObject<SumonObjectScript>("KakashiSharingan", go.transform, 0, 6f, 2f, "Show",
			(0f, "MakeLightningSound"), (1f, "FinishSkill"), (1f, "Hide")).gameObject;
		go.AddComponent<SkillSoundEffectHelper>();
		AddEvents(anim, "Skill2Side", (0f, "MakeLightingSound"), (0.3f, "GenSharingan"), (0.3f, "MakeKakashiSharinganSound"));

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 6: Jiraiya ----
	static Hero Jiraiya6(Transform controls, float x, float y)
	{
		var hero = Body("Jiraiya", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: time stalls briefly for the seal, then every enemy on his ray dies until skillTime ends.
		var toadFire = go.AddComponent<JiraiyaSkill>();
		toadFire.nameState = "Skill1";
		toadFire.delayToReturnIdle = 0.2f;
		toadFire.skillLength = 5f;
		toadFire.skillTime = 1.5f;
		AddEvents(anim, "Skill1", (0f, "MakeSkill1HandSeal"), (0.1f, "MakeSealSound"), (0.2f, "PauseTime"), (0.22f, "ResumeTime"),
			(0.3f, "SetRayLength"), (0.3f, "FinishSkill"));
		AddEvents(anim, "Skill1End", (0f, "MakeFireSound"), (0.1f, "SetNormal"), (0.3f, "FinishSumonCoc"), (0.3f, "ActiveSkillButton1"));

		// Skill2: the Rasengan flies ahead.
		var rasengan = go.AddComponent<JiraiyaRasegan>();
		rasengan.nameState = FinishingSkill;
		rasengan.delayToReturnIdle = 0.2f;
		rasengan.waterDragon = Projectile<WaterDragon>("Rasengan", 1f, 1f, 8f);
		rasengan.waterDragonPoint = Kit.Obj("RasenganPoint", go.transform, 1f, 0).transform;
		AddEvents(anim, FinishingSkill, (0f, "StartWaterDragon"), (0.3f, "GenDragon"), (0.5f, "FinishWaterDragon"), (0.6f, "FinishSkillAttack2"));

		// SkillTwoSide (base): the SkillHelper summons the toad, whose clip ends the skill.
		var summon = go.AddComponent<SkillTwoSide>();
		summon.nameState = "Skill2Side";
		summon.delayToReturnIdle = 0.2f;
		var toad = SkillObject<SumonObjectScript>("Toad", null, 0, 3f, 2f, "Appear", (0f, "MakeSealSound"), (1f, "FinishSkill"), (1f, "Hide"));
		Helper(go, toad.gameObject, Kit.Obj("ToadPoint", go.transform, 2f, 0).transform);
		anim.AddEvent("Skill2Side", 0f, "MakeHandSealSound");
		anim.AddEvent("Skill2Side", 0.3f, "SumonObject", 0);

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 7: Sasuke CS2 ----
	static Hero SasukeCS7(Transform controls, float x, float y)
	{
		var hero = Body("SasukeCS2", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: a barrage of fire balls for skillTime; taps turn him. GenFireBallScript runs it and
		// finishes it; CS2Skill1 (added last, so Skill1.Instance) also stops it when a boss comes.
		var barrage = go.AddComponent<GenFireBallScript>();
		barrage.nameState = "Skill1";
		barrage.delayToReturnIdle = 0.2f;
		barrage.skillTime = 1.5f;
		barrage.throwPoint = Kit.Obj("FireBallPoint", go.transform, 1f, 0).transform;
		barrage.item = Projectile<WaterDragon>("FireBall", 1f, 1f, 10f);
		var cs2 = go.AddComponent<CS2Skill1>();
		cs2.nameState = "Skill1";
		cs2.delayToReturnIdle = 0.2f;
		cs2.genFireBallscript = barrage;
		AddEvents(anim, "Skill1", (0f, "StartSkillFire"), (0.1f, "ReturnToIdle"), (0.2f, "ThrowFireBall"), (0.6f, "ThrowFireBall"), (1f, "ThrowFireBall"));

		// Skill2: Chidori.
		Chidori(go, anim);

		// SkillTwoSide: a kill ray on the facing side.
		var ray = go.AddComponent<SkillCenterRayCast>();
		ray.nameState = "Skill2Side";
		ray.delayToReturnIdle = 0.2f;
		ray.rayOrigion = Kit.Obj("RayOrigin", go.transform).transform;
		ray.skillLength = 5f;
		AddEvents(anim, "Skill2Side", (0.2f, "EnableRayCast"), (0.8f, "DisableRayCast"), (0.9f, "FinishSkillAttack2Side"));

		Defend(go, anim, "Defend");
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 8: Kyubi ----
	static Hero Kyubi8(Transform controls, float x, float y)
	{
		var hero = Body("Kyubi", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: a dash that strikes what it passes.
		var dash = go.AddComponent<KyubiSkill2>();
		dash.nameState = "Skill1";
		dash.delayToReturnIdle = 0.2f;
		dash.skillLength = 1.5f;
		dash.deltaXMoveSkill = 4f;
		dash.speedMoveSkill = 10f;
		AddEvents(anim, "Skill1", (0.1f, "StartSkill2Attack"), (0.6f, "SetNormal2"), (0.7f, "FinishSkillAttack1"));

		// Skill2: the Rasengan strikes along a ray from his hand (state Skill1End by the script).
		var rasengan = go.AddComponent<KyubiRasegan>();
		rasengan.nameState = FinishingSkill;
		rasengan.delayToReturnIdle = 0.2f;
		rasengan.skillLength = 2.5f;
		rasengan.skillLengthWhenMove = 1f;
		rasengan.skillRayStart = Kit.Obj("RasenganPoint", go.transform, 0.5f, 0).transform;
		AddEvents(anim, FinishingSkill, (0f, "StartUseRasegan"), (0.1f, "SetDetectorWhenSkillMove"), (0.3f, "ChangeToSkillAttack"));
		AddEvents(anim, "Skill1End", (0f, "SetDetectorWhenSkillAttack"), (0.1f, "MakeSkillSound"), (0.5f, "SetNormal"), (0.6f, "FinishSkillAttack2"));

		// SkillTwoSide: the Kyubi defence, also raised by NarutoHealth when a hit comes while it is ready.
		var defend = go.AddComponent<NarutoDefend>();
		defend.nameState = "Skill2Side";
		defend.skillLength = 5f;
		defend.delayToReturnIdle = 0.2f;
		AddEvents(anim, "Skill2Side", (0f, "StartKyubyDefend"), (0.2f, "MakeSkillSound"), (1.2f, "FinishKyubyDefend"), (1.2f, "FinishSkillAttack2Side"));

		var health = go.AddComponent<NarutoHealth>();
		health.nameState = "Die";
		health.narutoDefend = defend;
		health.kyubiDefendButton = Buttons(controls, hero).side;
		return hero;
	}

	// ---- character 9: Itachi (SharinganSkill needs the name "Itachi") ----
	static Hero Itachi9(Transform controls, float x, float y)
	{
		var hero = Body("Itachi", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: Amaterasu, a fire on the side of the button that burns for 4 s; its end frees the
		// Skill1 buttons. Its points hang on a holder that CameraScript keeps unturned, so left stays left.
		var amaterasu = go.AddComponent<AmaterasuSkill>();
		amaterasu.nameState = "Skill1";
		amaterasu.delayToReturnIdle = 0.2f;
		var amaterasuPoints = Kit.Obj("AmaterasuPoints", go.transform);
		amaterasuPoints.AddComponent<CameraScript>();
		amaterasu.amaterasuPointRight = Kit.Obj("AmaterasuPointRight", amaterasuPoints.transform, 2f, 0).transform;
		amaterasu.amaterasuPointLeft = Kit.Obj("AmaterasuPointLeft", amaterasuPoints.transform, -2f, 0).transform;
		amaterasu.amaterasuPointLeft.localRotation = Quaternion.Euler(0, 180, 0);
		amaterasu.amaterasuFire = SkillObject<AmaterasuFire>("AmaterasuFire", null, 0, 2f, 2f, "Burn").gameObject;
		AddEvents(amaterasu.amaterasuFire.GetComponent<Animator>(), "AmaterasuEnd", (0.3f, "Hide"));
		AddEvents(anim, "Skill1", (0f, "StarAmaterasuSkill"), (0.3f, "InitAmaterasu"), (0.6f, "FinishSkillAttack1"));

		// Skill2: the fire ball.
		var fire = go.AddComponent<ItachiFireBall>();
		fire.nameState = FinishingSkill;
		fire.delayToReturnIdle = 0.2f;
		fire.fireBall = FireBall(go);
		AddEvents(anim, FinishingSkill, (0f, "MakeKatumSound"), (0.3f, "InitFireBall"), (0.8f, "FinishSkillAttack2"));

		// SkillTwoSide: the Sharingan (ItachiMediator).
		Buttons(controls, hero);
		var sharingan = Sharingan(go, anim, controls, out GameObject counter);
		var mediator = go.AddComponent<ItachiMediator>();
		mediator.attackScript = go.GetComponent<AttackScript>();
		mediator.moveScript = go.GetComponent<MoveScript>();
		mediator.fireSkill = fire;
		mediator.sharinganSkill = sharingan;
		mediator.amaterasuSkill = amaterasu;
		mediator.flickerEffect = go.GetComponent<FlickerEffect>();
		mediator.fireBall = fire.fireBall;
		mediator.atemaruFire = amaterasu.amaterasuFire;
		mediator.counter = counter;
		mediator.miss = mediator.attackScript.missAnimation;
		mediator.rate = 2f;

		// SasukeHealth's defence: Itachi escapes as crows (ItachiCloneScript) and appears again.
		var crows = go.AddComponent<ItachiCloneScript>();
		crows.birdEffect = Effect("Crows", null, "Fly", 1f, "Hide");
		crows.birdEffect.AddComponent<OneTimeEffect>();
		crows.birdEffectTransform = Kit.Obj("CrowsPoint", go.transform).transform;
		crows.xForce = -200f;
		crows.yForce = 100f;
		crows.speedMove = 3f;
		AddEvents(anim, "Defend", (0f, "StartDefend"), (0.2f, "StartFly"), (0.8f, "FinishFly"));
		Defend(go, anim, "Appear");
		return hero;
	}

	// ---- character 10: Hokage ----
	static Hero Hokage10(Transform controls, float x, float y)
	{
		var hero = Body("Hokage", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1 and Skill2 (base): the SkillHelper sends a fire dragon ahead / raises an earth wall.
		// HokageDeftSkill and HokageSkill3 both name their summon Sumon, so a Sumon event would run
		// both (sticks and fire rain together): their states show their objects through the
		// SkillHelper instead (objects 2, and 3..6).
		var s1 = go.AddComponent<Skill1>();
		s1.nameState = "Skill1";
		s1.delayToReturnIdle = 0.2f;
		var s2 = go.AddComponent<Skill2>();
		s2.nameState = FinishingSkill;
		s2.delayToReturnIdle = 0.2f;
		var dragon = SkillObject<SumonObject>("FireDragon", null, 0, 2f, 1.5f, "Fly", (1.5f, "Hide"));
		dragon.moveSpeedX = 8f;
		var wall = SkillObject<SumonObject2>("EarthWall", null, 0, 2f, 2f, "Show", (1f, "Hide"));
		AddEvents(anim, "Skill1", (0f, "MakeHandSealSound"), (0.6f, "FinishSkillAttack1"));
		anim.AddEvent("Skill1", 0.3f, "SumonObject", 0);
		AddEvents(anim, FinishingSkill, (0f, "MakeHandSealSound"), (0.8f, "FinishSkillAttack2"));
		anim.AddEvent(FinishingSkill, 0.3f, "SumonObject", 1);

		// SkillTwoSide: sticks rise on both sides; its finisher hides them, and HokageStick puts
		// them back in place.
		var deft = go.AddComponent<HokageDeftSkill>();
		deft.nameState = "Skill2Side";
		deft.delayToReturnIdle = 0.2f;
		var woods = Kit.Obj("Sticks", go.transform, 0, 0, false);
		var sticks = woods.AddComponent<HokageStick>();
		sticks.sticks = new GameObject[4];
		sticks.stickOrigionalTransforms = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			float sx = i < 2 ? i - 2.5f : i - 0.5f;
			sticks.sticks[i] = Kit.Obj("Stick" + i, woods.transform, sx, 0);
			Kit.Renderer(sticks.sticks[i], 1f, 2f);
			Kit.Box(sticks.sticks[i], 1f, 2f, true);
			sticks.sticks[i].AddComponent<SumonObject2>();
			sticks.stickOrigionalTransforms[i] = Kit.Obj("StickPlace" + i, woods.transform, sx, 0).transform;
		}
		deft.woodJustsu = woods;
		AddEvents(anim, "Skill2Side", (0f, "MakeWindSound"), (1f, "FinishSkillAttack2Side"));
		anim.AddEvent("Skill2Side", 0.3f, "SumonObject", 2);

		// The fourth skill (HokageSkill3, its own SkillButton "Skill3"): four fire balls drop.
		var rain = go.AddComponent<HokageSkill3>();
		rain.delayToReturnIdle = 0.2f;
		rain.animator = anim;
		rain.fires = new GameObject[4];
		rain.firesPoint = new Transform[4];
		var summons = new List<Object> { dragon.gameObject, Kit.Obj("DragonPoint", go.transform, 1f, 0).transform,
			wall.gameObject, Kit.Obj("WallPoint", go.transform, 2.5f, 0).transform, woods, Kit.Obj("SticksPoint", go.transform).transform };
		for (int i = 0; i < 4; i++)
		{
			var ball = SkillObject<DropFireBal>("DropFire" + i, null, 0, 1f, 1f, "Fall", (0f, "MakeSnakeSound"), (2f, "Hide"));
			ball.Vy = 6f;
			summons.Add(rain.fires[i] = ball.gameObject);
			summons.Add(rain.firesPoint[i] = Kit.Obj("FirePoint" + i, go.transform, 2f * i - 3f, 4f).transform);
			anim.AddEvent("Skill3", 0.3f, "SumonObject", 3 + i);
		}
		Helper(go, summons.ToArray());
		AddEvents(anim, "Skill3", (0f, "StartSumonSkill"), (0.8f, "FinishSumonSkill"), (0.8f, "ActiveSumonSkillButton"));
		var button = Kit.Button("Skill3", controls, null);
		var cooldown = button.gameObject.AddComponent<SkillButton>();
		cooldown.coolTimeMax = 15f;
		cooldown.skillScript = rain;
		cooldown.foreGround = Cooldown(button);
		rain.skillButton = cooldown;
		button.onClick.AddListener(rain.UseSumonSkill);

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 11: Orochimaru ----
	static Hero Orochimaru11(Transform controls, float x, float y)
	{
		var hero = Body("Orochimaru", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: Kusanagi, the thrown sword, stops the world while it flies out; the hero's animator
		// runs on unscaled time so that its clip goes on and brings time back.
		anim.updateMode = AnimatorUpdateMode.UnscaledTime;
		var sword = go.AddComponent<OrochimaruSwordSkill>();
		sword.nameState = "Skill1";
		sword.delayToReturnIdle = 0.2f;
		sword.waterDragon = Projectile<OrochimaruSwordObject>("Kusanagi", 1.5f, 0.5f, 10f);
		sword.waterDragonPoint = Kit.Obj("SwordPoint", go.transform, 1f, 0).transform;
		AddEvents(anim, "Skill1", (0f, "StartWaterDragon"), (0.1f, "PauseTime"), (0.2f, "MakeSwordThrowSound"), (0.3f, "GenDragon"),
			(0.5f, "ResumeTime"), (0.6f, "FinishSkillAttack1"));

		// Skill2 (base): the SkillHelper sends a snake ahead.
		var s2 = go.AddComponent<Skill2>();
		s2.nameState = FinishingSkill;
		s2.delayToReturnIdle = 0.2f;
		var snake = SkillObject<SumonObject>("SnakeStrike", null, 0, 2f, 1f, "Fly", (1.5f, "Hide"));
		snake.moveSpeedX = 8f;
		Helper(go, snake.gameObject, Kit.Obj("SnakePoint", go.transform, 1f, 0).transform);
		AddEvents(anim, FinishingSkill, (0f, "MakeHandSealSound"), (0.7f, "FinishSkillAttack2"));
		anim.AddEvent(FinishingSkill, 0.3f, "SumonObject", 0);

		// SkillTwoSide: two snakes, one each side; the right one's clip ends the skill. Their points
		// hang on a holder that CameraScript keeps unturned, so left stays left.
		var summon = go.AddComponent<SumonSkill>();
		summon.nameState = "Skill2Side";
		summon.delayToReturnIdle = 0.2f;
		var holder = Kit.Obj("SnakePoints", go.transform);
		holder.AddComponent<CameraScript>();
		summon.snakePointLeft = Kit.Obj("SnakePointLeft", holder.transform, -2.5f, 0).transform;
		summon.snakePointRight = Kit.Obj("SnakePointRight", holder.transform, 2.5f, 0).transform;
		summon.snakeLeft = SkillObject<SumonObjectScript>("SnakeLeft", null, 0, 3f, 2f, "Bite", (0f, "MakeSnakeSound"), (1f, "Hide")).gameObject;
		summon.snakeRight = SkillObject<SumonObjectScript>("SnakeRight", null, 0, 3f, 2f, "Bite",
			(0f, "MakeSnakeSound"), (1f, "FinishSkill"), (1f, "Hide")).gameObject;
		AddEvents(anim, "Skill2Side", (0f, "MakeHandSealSound"), (0.3f, "Sumon"));

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 12: Gaara (no class of his own: base skills and SkillHelper summons) ----
	static Hero Gaara12(Transform controls, float x, float y)
	{
		var hero = Body("Gaara", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		var s1 = go.AddComponent<Skill1>();
		s1.nameState = "Skill1";
		s1.delayToReturnIdle = 0.2f;
		var s2 = go.AddComponent<Skill2>();
		s2.nameState = FinishingSkill;
		s2.delayToReturnIdle = 0.2f;
		var side = go.AddComponent<SkillTwoSide>();
		side.nameState = "Skill2Side";
		side.delayToReturnIdle = 0.2f;

		// Skill1: the sand coffin closes in front; Skill2: a sand wave flies ahead; SkillTwoSide:
		// the sand shield strikes both sides while he takes no hit, and its clip ends the skill.
		var coffin = SkillObject<SumonObject2>("SandCoffin", null, 0, 1.5f, 2f, "Show", (1f, "Hide"));
		var wave = SkillObject<SumonObject>("SandWave", null, 0, 1.5f, 2f, "Fly", (1.5f, "Hide"));
		wave.moveSpeedX = 8f;
		var shield = SkillObject<SumonObjectScript>("SandShield", null, 0, 6f, 2f, "Show", (0f, "MakeSkillSound"), (1f, "FinishSkill"), (1f, "Hide"));
		Helper(go, coffin.gameObject, Kit.Obj("CoffinPoint", go.transform, 2f, 0).transform,
			wave.gameObject, Kit.Obj("WavePoint", go.transform, 1f, 0).transform,
			shield.gameObject, Kit.Obj("ShieldPoint", go.transform).transform);
		AddEvents(anim, "Skill1", (0f, "MakeHandSealSound"), (0.8f, "FinishSkillAttack1"));
		anim.AddEvent("Skill1", 0.3f, "SumonObject", 0);
		AddEvents(anim, FinishingSkill, (0f, "MakeHandSealSound"), (0.8f, "FinishSkillAttack2"));
		anim.AddEvent(FinishingSkill, 0.3f, "SumonObject", 1);
		AddEvents(anim, "Skill2Side", (0f, "MakeHandSealSound"), (0.3f, "SetBatTu"), (1f, "SetBinhThuong"));
		anim.AddEvent("Skill2Side", 0.3f, "SumonObject", 2);

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- parts several of these heroes share ----
	/// <summary>Adds the events to a state of the animator.</summary>
	static Animator AddEvents(Animator anim, string state, params (float time, string function)[] events)
	{
		foreach (var e in events) anim.AddEvent(state, e.time, e.function);
		return anim;
	}

	/// <summary>An inactive skill object with its script: sprite, trigger box, kinematic rigidbody
	/// and an animator whose default state fires the events.</summary>
	static T SkillObject<T>(string name, Transform parent, float x, float w, float h, string state, params (float, string)[] events) where T : Component
	{
		var obj = Kit.Obj(name, parent, x, 0, false);
		Kit.Renderer(obj, w, h);
		Kit.Box(obj, w, h, true);
		obj.AddComponent<Rigidbody2D>().isKinematic = true;
		AddEvents(Kit.Animator(obj, state), state, events);
		return obj.AddComponent<T>();
	}


	/// <summary>The fire ball child (FireBallScript): its ray burns the enemies ahead while it shows.</summary>
	static GameObject FireBall(GameObject hero)
	{
		var ball = Kit.Obj("FireBall", hero.transform, 0, 0, false);
		Kit.Renderer(ball, 3f, 1.5f);
		Kit.Box(ball, 3f, 1.5f, true);
		var script = ball.AddComponent<FireBallScript>();
		script.directionControl = hero.GetComponent<DirectionControl>();
		script.fireBallPoint = Kit.Obj("FireBallPoint", hero.transform, 2f, 0).transform;
		AddEvents(Kit.Animator(ball, "Burn"), "Burn", (0f, "MakeSound"), (1f, "Hide"));
		return ball;
	}

	/// <summary>Kakashi's Skill2, Chidori (also Sasuke's): StartChidori, the dash (SkillMove), EndSkill.</summary>
	static KakashiSkill Chidori(GameObject hero, Animator anim)
	{
		var chidori = hero.AddComponent<KakashiSkill>();
		chidori.nameState = FinishingSkill;
		chidori.delayToReturnIdle = 0.2f;
		chidori.skillLength = 1.5f;
		chidori.deltaXMoveSkill = 4f;
		chidori.speedMoveSkill = 12f;
		AddEvents(anim, FinishingSkill, (0f, "MakeHandSealSkillSound"), (0.1f, "StartChidori"), (0.3f, "ChangeToSkillMove"));
		AddEvents(anim, "EndSkill", (0f, "FinishChidori"), (0.1f, "ActiveSkillButton"), (0.2f, "FinishSkillAttack2"));
		return chidori;
	}

	/// <summary>The SharinganSkill of Sasuke / Itachi, its eye effect, red screen and counter (on the
	/// screen that holds the controls; the mediator the caller adds makes the slow-down).</summary>
	static SharinganSkill Sharingan(GameObject hero, Animator anim, Transform controls, out GameObject counterObject)
	{
		var sharingan = hero.AddComponent<SharinganSkill>();
		sharingan.nameState = "Skill2Side";
		sharingan.delayToReturnIdle = 0.2f;
		sharingan.sharinganEffect = Kit.Obj("SharinganEye", hero.transform, 0, 0.8f, false);
		Kit.Renderer(sharingan.sharinganEffect, 0.5f, 0.3f);
		sharingan.redBackground = Kit.Obj("RedBackground", controls.parent, 0, 0, false);
		var counter = Counter("SharinganCounter", controls.parent, 6);
		counter.sharinganSkill = sharingan;
		counter.redBackground = sharingan.redBackground;
		counterObject = counter.gameObject;
		AddEvents(anim, "Skill2Side", (0f, "StartUseSharingan"), (0.3f, "SharinganEffect"), (0.6f, "FinishSharingan"));
		return sharingan;
	}

	/// <summary>A countdown (CounterScript) on the screen, hidden until a skill shows it. Not on the
	/// controls: a boss hides them, and hiding the counter would end it without its clean-up.</summary>
	static CounterScript Counter(string name, Transform screen, int duration)
	{
		var obj = Kit.Obj(name, screen, 0, 0, false);
		var counter = obj.AddComponent<CounterScript>();
		counter.time = Kit.Label(name + "Time", obj.transform);
		counter.duration = duration;
		return counter;
	}

	/// <summary>SasukeHealth: a blocked hit plays Defend; the state named `last` ends with FinishDefend.</summary>
	static void Defend(GameObject hero, Animator anim, string last)
	{
		var health = hero.AddComponent<SasukeHealth>();
		health.nameState = "Die";
		health.percentAutoDef = 0.25f;
		anim.AddEvent(last, 0.5f, "FinishDefend");
	}
}
