// The heroes of levels 25..35.
using UnityEngine;
using UnityEngine.UI;

public static partial class Heroes
{
	/// <summary>The hero of a level 25..35, or null for another level.</summary>
	static Hero BuildLevels25To35(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			case 25: return MadaraRiduko(controls, x, y);
			case 26: return KuramaNaruto(controls, x, y);
			case 27: return Choji(controls, x, y);
			case 28: return Kakuzu(controls, x, y);
			case 29: return Tsunade(controls, x, y);
			case 30: return Summoner("Shino", null, null, controls, x, y);
			case 31: return Summoner("Tayuya", "MakeTayuyaSound", "MakeTayuyaSound2", controls, x, y);
			case 32: return Kankuro(controls, x, y);
			case 33: return Shikamaru(controls, x, y);
			case 34: return Shisui(controls, x, y);
			case 35: return RinneganSasuke(controls, x, y);
			default: return null;
		}
	}

	// ---- character 25: Madara Riduko ----
	static Hero MadaraRiduko(Transform controls, float x, float y)
	{
		var hero = Body("MadaraRiduko", x, y);
		GameObject go = hero.gameObject;
		Susanoo(hero);
		SusanooStrike(hero);

		// SkillTwoSide: meteors fall on both sides of him, one pair after another.
		var meteors = go.AddComponent<SkillTwoSide>();
		meteors.nameState = "Skill2Side";
		meteors.delayToReturnIdle = 0.2f;
		var helper = go.AddComponent<SkillHelper>();
		helper.objects = new GameObject[4];
		helper.transforms = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			var meteor = Part<DropFireBal>("Meteor" + i, null, 0, 1f, 1f, 2f, "Hide");
			meteor.Vy = 8f;
			meteor.GetComponent<Animator>().AddEvent("Show", 0f, "MakeSnakeSound");
			helper.objects[i] = meteor.gameObject;
			helper.transforms[i] = Point(go, (i % 2 == 0 ? 1 : -1) * (1.5f + 1.5f * (i / 2)), 5.5f);
		}
		Events(hero.animator, "Skill2Side", 0, "MakeHandSealSound", 0.2, "SumonObject 0", 0.2, "SumonObject 1", 0.4, "SumonObject 2", 0.4, "SumonObject 3", 1.0, "FinishSkillAttack2Side");

		// The auto-defence object blocks a hit in front of him, then rests for DELAY seconds.
		var def = Kit.Obj("MadaraAutoDef", go.transform, 0.8f, 0);
		Kit.Renderer(def, 1f, 2f);
		Kit.Animator(def, "Hide").AddEvent("MadaraDef", 0.5f, "Hide");
		var autoDef = def.AddComponent<MadaraAutoDefObject>();
		autoDef.DELAY = 5f;
		autoDef.canDef = true;
		var health = go.AddComponent<MadaraHealth>();
		health.nameState = "Die";
		health.autoDefObject = autoDef;
		health.defPoint = Point(go, 0.8f);
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 26: Kurama Naruto ----
	static Hero KuramaNaruto(Transform controls, float x, float y)
	{
		var hero = Body("KuramaNaruto", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;
		go.AddComponent<SkillSoundEffectHelper>();

		// Skill1: the Kyubi's call strikes every enemy on the ray in front.
		var kyubi = go.AddComponent<NarutoSkill>();
		kyubi.nameState = "Skill1";
		kyubi.skillLength = 6f;
		kyubi.delayToReturnIdle = 0.2f;
		Events(anim, "Skill1", 0, "MakeSound", 0.1, "MakeShadowCloneSound", 0.5, "KyubiAttackEffect", 1.0, "FinishSkillAttack1");

		// Skill2: the Rasengan's ray from the hand kills while Skill1End plays.
		var rasengan = go.AddComponent<KyubiRasegan>();
		rasengan.nameState = FinishingSkill;
		rasengan.delayToReturnIdle = 0.2f;
		rasengan.skillLength = 3f;
		rasengan.skillLengthWhenMove = 1.5f;
		rasengan.skillRayStart = Point(go, 0.5f);
		Events(anim, FinishingSkill, 0, "StartUseRasegan", 0.1, "SetDetectorWhenSkillMove", 0.4, "ChangeToSkillAttack");
		Events(anim, "Skill1End", 0, "SetDetectorWhenSkillAttack", 0.1, "MakeSkillSound", 0.5, "SetNormal", 0.6, "FinishSkillAttack2");

		// SkillTwoSide: time slows while a Rasengan wave around him kills on both sides.
		var def = go.AddComponent<RaseganDef>();
		def.nameState = "Skill2Side";
		def.delayToReturnIdle = 0.2f;
		var wave = Part<SumonObject2>("RasenganWave", null, 0, 6f, 2f, 0.4f, "Hide");
		Helper(go, (wave.gameObject, Point(go, 0)));
		Events(anim, "Skill2Side", 0, "MakeHandSealSound", 0.1, "PauseTime", 0.2, "MakeLightingSound", 0.4, "SumonObject 0", 0.9, "ResumeTime", 1.0, "FinishSkillAttack2Side");

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 27: Choji ----
	static Hero Choji(Transform controls, float x, float y)
	{
		var hero = Body("Choji", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1: the rolling dash kills on its ray, the hero untouchable meanwhile.
		var roll = go.AddComponent<ChojiScrollSkill>();
		roll.nameState = "Skill1";
		roll.delayToReturnIdle = 0.2f;
		roll.skillLength = 1.5f;
		roll.deltaXMoveSkill = 4f;
		roll.speedMoveSkill = 10f;
		Events(anim, "Skill1", 0, "MakeHandSealSkillSound", 0.1, "StartChidori", 0.3, "ChangeToSkillMove", 0.5, "MakeKunaiSound", 0.8, "SetNormal", 0.9, "FinishSkillAttack1");

		// Skill2: the grown body presses what stands in front.
		var press = go.AddComponent<Skill2>();
		press.nameState = FinishingSkill;
		press.delayToReturnIdle = 0.2f;
		var body = Part<SumonObject2>("BigBody", null, 0, 3f, 2f, 0.6f, "Hide");
		Helper(go, (body.gameObject, Point(go, 1.5f)));
		Events(anim, FinishingSkill, 0, "MakeHandSealSound", 0.3, "SumonObject 0", 1.0, "FinishSkillAttack2");

		// SkillTwoSide: two giant hands smash the ground on both sides.
		var hands = go.AddComponent<SkillTwoSide>();
		hands.nameState = "Skill2Side";
		hands.delayToReturnIdle = 0.2f;
		var effect = go.AddComponent<ChojiEffectHelper>();
		effect.handLeft = GiantHand("HandLeft", go, -2.5f);
		effect.handRight = GiantHand("HandRight", go, 2.5f);
		Events(anim, "Skill2Side", 0, "MakeHandSealSound", 0.2, "GenBigHand", 1.0, "HideBigHand", 1.1, "FinishSkillAttack2Side");

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	/// <summary>A giant hand (BigHand) that starts at a hero point touching the ground (the stand-in
	/// has no gravity to drop it), its killing box, and its ground explosion.</summary>
	static GameObject GiantHand(string name, GameObject hero, float dx)
	{
		var hand = Kit.Obj(name, null, 0, 0, false);
		Kit.Renderer(hand, 2f, 2f);
		Kit.Box(hand, 2f, 2f);
		hand.AddComponent<Rigidbody2D>();
		var box = Kit.Obj(name + "Box", hand.transform);
		Kit.Box(box, 2f, 2f, true);
		box.AddComponent<BigHandBox>();
		var ground = Kit.Obj(name + "GroundExplosion", hand.transform, 0, -1f, false);
		var dust = Kit.Obj(name + "Dust", ground.transform);
		Kit.Renderer(dust, 2f, 1f);
		Kit.Animator(dust, "Show").AddEvent("Show", 0.4f, "HideGroundEffect");
		dust.AddComponent<ChojiGroundEffect>().bigHand = hand;
		var script = hand.AddComponent<BigHand>();
		script.groundExplosionEffect = ground;
		script.origionalPosision = Point(hero, dx, -0.2f);
		return hand;
	}

	// ---- character 28: Kakuzu ----
	static Hero Kakuzu(Transform controls, float x, float y)
	{
		var hero = Body("Kakuzu", x, y);
		GameObject go = hero.gameObject;

		// Skill1: a thrown blast (ThrowOtherItem) flies ahead.
		var throwSkill = go.AddComponent<Skill1>();
		throwSkill.nameState = "Skill1";
		throwSkill.delayToReturnIdle = 0.2f;
		var thrower = go.AddComponent<ThrowOtherItem>();
		thrower.item = WaterDragon();
		thrower.throwPoint = Point(go, 0.8f);
		Events(hero.animator, "Skill1", 0, "MakeHandSealSound", 0.3, "ThrowFireBall", 0.6, "FinishSkillAttack1");

		OneTimeSkill2(hero, Projectile<WaterDragon>("MaskBlast", 2f, 1.5f, 6f, "Skill"));
		CenterRay(hero);
		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 29: Tsunade ----
	static Hero Tsunade(Transform controls, float x, float y)
	{
		var hero = Body("Tsunade", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1 (also the boss fight's finishing skill, as the heal cannot finish a boss): the heel drop.
		var heel = go.AddComponent<Skill1>();
		heel.nameState = FinishingSkill;
		heel.delayToReturnIdle = 0.2f;
		var drop = Part<SumonObject2>("HeelDrop", null, 0, 3f, 2f, 0.4f, "Hide");
		Events(anim, FinishingSkill, 0, "MakeHandSealSound", 0.3, "SumonObject 0", 0.8, "FinishSkillAttack1");

		// Skill2 (SakuraHealth): the heal, two health points, untouchable while it runs.
		var heal = go.AddComponent<SakuraHealth>();
		heal.nameState = "Heal";
		heal.delayToReturnIdle = 0.2f;
		heal.woodJustsu = Effect("HealEffect", go.transform, "Show", 0.5f, "Hide");
		heal.woodJustsu.AddComponent<OneTimeEffect>();
		heal.pointRight = Point(go, 0);
		Events(anim, "Heal", 0, "MakeSumonSmokeSound", 0.1, "SetBatTu", 0.3, "InitWoodTwo", 0.5, "BuffHealth", 0.8, "SetBinhThuong", 0.9, "FinishSkillAttack2");

		// SkillTwoSide: Katsuyu's summoning smoke (OcSenScript) shows her acid, which kills on both
		// sides and ends the skill.
		var katsuyuSkill = go.AddComponent<SkillTwoSide>();
		katsuyuSkill.nameState = "Skill2Side";
		katsuyuSkill.delayToReturnIdle = 0.2f;
		var smoke = Kit.Obj("KatsuyuSmoke", null, 0, 0, false);
		Kit.Renderer(smoke, 3f, 3f);
		var katsuyu = Kit.Obj("Katsuyu", null, 0, 0, false);
		Kit.Renderer(katsuyu, 3f, 2f);
		var acid = Part<SumonObjectScript>("Acid", katsuyu.transform, 0, 8f, 2f, 0.6f, "Hide");
		Events(acid.GetComponent<Animator>(), "Show", 0, "MakeWaterSound", 0.5, "FinishSkill");
		var ocSen = smoke.AddComponent<OcSenScript>();
		ocSen.skillEffect = acid.gameObject;
		ocSen.ocSen = katsuyu;
		Events(Kit.Animator(smoke, "Show"), "Show", 0.4, "ShowSkillEffect", 1.2, "HideOcSen");
		Helper(go, (drop.gameObject, Point(go, 1.5f)), (smoke, Point(go, 0)), (katsuyu, Point(go, 0)));
		Events(anim, "Skill2Side", 0, "MakeHandSealSound", 0.2, "SumonObject 1", 0.3, "SumonObject 2");

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- characters 30 and 31: Shino, Tayuya (summoners) ----
	/// <summary>Skill1 sends a flying summon (SumonObject), Skill2 raises one in front (SumonObject2),
	/// SkillTwoSide spreads one around the hero (SumonObjectScript) that ends the skill. The sound
	/// events, if given, come from SkillSoundEffectHelper.</summary>
	static Hero Summoner(string name, string sound1, string sound2, Transform controls, float x, float y)
	{
		var hero = Body(name, x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;
		var fly = FlyingSkill1(hero);
		var pillar = go.AddComponent<Skill2>();
		pillar.nameState = FinishingSkill;
		pillar.delayToReturnIdle = 0.2f;
		var standing = Part<SumonObject2>(name + "Pillar", null, 0, 3f, 2f, 0.5f, "Hide");
		Events(anim, FinishingSkill, 0, "MakeHandSealSound", 0.3, "SumonObject 1", 0.8, "FinishSkillAttack2");

		var around = go.AddComponent<SkillTwoSide>();
		around.nameState = "Skill2Side";
		around.delayToReturnIdle = 0.2f;
		var dome = Part<SumonObjectScript>(name + "Dome", null, 0, 7f, 2f, 0.7f, "Hide");
		Events(dome.GetComponent<Animator>(), "Show", 0, "MakeSnakeSound", 0.6, "FinishSkill");
		Events(anim, "Skill2Side", 0, "MakeHandSealSound", 0.3, "SumonObject 2");
		Helper(go, (fly, Point(go, 0.8f)), (standing.gameObject, Point(go, 1.5f)), (dome.gameObject, Point(go, 0)));
		if (sound1 != null)
		{
			go.AddComponent<SkillSoundEffectHelper>();
			anim.AddEvent("Skill1", 0.1f, sound1);
			anim.AddEvent(FinishingSkill, 0.1f, sound2);
			anim.AddEvent("Skill2Side", 0.1f, sound1);
		}
		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	/// <summary>Skill1 (base) that sends SkillHelper object 0, a SumonObject flying ahead (returned).</summary>
	static GameObject FlyingSkill1(Hero hero)
	{
		var skill = hero.gameObject.AddComponent<Skill1>();
		skill.nameState = "Skill1";
		skill.delayToReturnIdle = 0.2f;
		var fly = Part<SumonObject>(hero.gameObject.name + "Summon", null, 0, 1.5f, 1.5f, 1.5f, "Hide");
		fly.moveSpeedX = 6f;
		Events(hero.animator, "Skill1", 0, "MakeHandSealSound", 0.3, "SumonObject 0", 0.6, "FinishSkillAttack1");
		return fly.gameObject;
	}

	// ---- character 32: Kankuro ----
	static Hero Kankuro(Transform controls, float x, float y)
	{
		var hero = Body("Kankuro", x, y);
		GameObject go = hero.gameObject;
		var puppet = FlyingSkill1(hero);
		Helper(go, (puppet, Point(go, 0.8f)));
		OneTimeSkill2(hero, Projectile<WaterDragon>("PoisonCloud", 2f, 2f, 3f, "Skill"));
		CenterRay(hero);
		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 33: Shikamaru ----
	static Hero Shikamaru(Transform controls, float x, float y)
	{
		var hero = Body("Shikamaru", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1 (base): the long shadow grows ahead and holds the enemies on it; then the shadow
		// strikes (ShadowAttack) kill, and LongShadow ends the skill.
		var shadowSkill = go.AddComponent<Skill1>();
		shadowSkill.nameState = "Skill1";
		shadowSkill.delayToReturnIdle = 0.2f;
		var shadowPoint = Point(go, 1f, -0.9f);
		var shadow = Kit.Obj("LongShadow", null, 0, 0, false);
		Kit.Renderer(shadow, 1f, 0.2f);
		Kit.Box(shadow, 1f, 0.2f, true);
		var longShadow = shadow.AddComponent<LongShadow>();
		longShadow.origionPosition = shadowPoint;
		longShadow.startRayPosition = Point(go, 0.5f);
		longShadow.speed = 6f;
		longShadow.maxSize = 6f;
		longShadow.numOfShadowAttack = 2;
		longShadow.delay = 0.3f;
		longShadow.shadowAttacks = new GameObject[2];
		longShadow.shadowPositions = new Transform[2];
		for (int i = 0; i < 2; i++)
		{
			var strike = Kit.Obj("ShadowAttack" + i, null, 0, 0, false);
			Kit.Renderer(strike, 2f, 2f);
			Kit.Animator(strike, "Show").AddEvent("Show", 0.8f, "HideAll");
			var attack = strike.AddComponent<ShadowAttack>();
			attack.skill1 = shadowSkill;
			attack.longShadow = shadow;
			attack.origion = Kit.Obj("Origin", strike.transform, -1f, 0).transform;
			attack.length = 2f;
			longShadow.shadowAttacks[i] = strike;
			longShadow.shadowPositions[i] = Point(go, 2f + 2f * i);
		}
		Events(anim, "Skill1", 0, "MakeHandSealSound", 0.2, "SumonObject 0");

		// Skill2: he jumps and throws the shadow kunai, which kills in flight, holds enemies once it
		// lies on the ground, and explodes later (or at once when thrown again); its Hide resumes the buttons.
		var jump = go.AddComponent<ShikamaruSkill2>();
		jump.nameState = FinishingSkill;
		jump.delayToReturnIdle = 0.2f;
		jump.yForce = 300f;
		var kunai = Kit.Obj("ShadowKunai", null, 0, 0, false);
		Kit.Renderer(kunai, 0.5f, 0.5f);
		Kit.Box(kunai, 0.5f, 0.5f);
		kunai.AddComponent<Rigidbody2D>();
		var ka = Kit.Animator(kunai, "Fly");
		ka.AddKey("OnGround", 0f, "isExplosing", false);
		ka.AddKey("Explosion", 0f, "isExplosing", true);
		ka.AddKey("Explosion", 0f, "length", 3f);
		ka.AddEvent("Explosion", 0.5f, "Hide");
		var shadowKunai = kunai.AddComponent<ShadowKunai>();
		shadowKunai.moveSpeedX = 6f;
		shadowKunai.moveSpeedY = -4f;
		shadowKunai.flyOrigion = shadowKunai.currentOrigion = kunai.transform;
		shadowKunai.onGroundOrigion = Kit.Obj("GroundOrigin", kunai.transform, -1f, 0).transform;
		shadowKunai.length = shadowKunai.origionLength = 1f;
		shadowKunai.explosionLength = 3f; // the Explosion clip's length key
		shadowKunai.delayTime = 1.5f;
		Events(anim, FinishingSkill, 0, "Jump", 0.2, "StandInAir", 0.3, "SumonShadowKunai 1", 0.6, "FallDown", 0.8, "FinishFlySkill");
		Helper(go, (shadow, shadowPoint), (kunai, Point(go, 0.8f, 0.5f)));

		CenterRay(hero);
		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- character 34: Shisui ----
	static Hero Shisui(Transform controls, float x, float y)
	{
		var hero = Body("Shisui", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;
		go.AddComponent<SkillSoundEffectHelper>();

		// Skill1: the fire ball's ray kills in front while it burns.
		var fire = go.AddComponent<FireSkill>();
		fire.nameState = "Skill1";
		fire.delayToReturnIdle = 0.2f;
		fire.fireBall = Kit.Obj("FireBall", go.transform, 0, 0, false);
		Kit.Renderer(fire.fireBall, 3f, 1.5f);
		Kit.Box(fire.fireBall, 3f, 1.5f, true);
		Events(Kit.Animator(fire.fireBall, "Burn"), "Burn", 0, "MakeSound", 0.6, "Hide");
		var ball = fire.fireBall.AddComponent<FireBallScript>();
		ball.directionControl = go.GetComponent<DirectionControl>();
		ball.fireBallPoint = Point(go, 2f);
		Events(anim, "Skill1", 0, "MakeKatumSound", 0.3, "InitFireBall", 0.8, "FinishSkillAttack1");

		SusanooStrike(hero);

		// SkillTwoSide: the Sharingan's ray holds the enemies in front, then its explosion kills them.
		var eye = go.AddComponent<ShisuiSharinganScript>();
		eye.nameState = "Skill2Side";
		eye.delayToReturnIdle = 0.2f;
		eye.rayOrigion = Point(go, 0);
		eye.length = 6f;
		eye.sharinganEffect = Kit.Obj("ShisuiSharingan", go.transform, 2f, 0.5f, false);
		Kit.Renderer(eye.sharinganEffect, 2f, 2f);
		Events(Kit.Animator(eye.sharinganEffect, "Show"), "Show", 0.6, "Explosion", 0.8, "FinishSkill", 0.9, "Hide");
		eye.sharinganEffect.AddComponent<ShisuiSharinganObject>().script = eye;
		Events(anim, "Skill2Side", 0, "MakeLightingSound", 0.1, "MakeShisuiSound", 0.2, "GenSharingan", 0.3, "SetUsingSkill");

		go.AddComponent<Health>().nameState = "Die";
		Buttons(controls, hero);
		return hero;
	}

	// ---- level 35: Sasuke's Rinnegan set ----
	static Hero RinneganSasuke(Transform controls, float x, float y)
	{
		var hero = Body("RinneganSasuke", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Rinnegan needs RockLeeAttackControl (taps play FastMove in the fast state) in place of
		// Body's AttackScript: it takes its values, and the AttackScript goes before the first frame.
		var plain = go.GetComponent<AttackScript>();
		var attack = go.AddComponent<RockLeeAttackControl>();
		attack.minTypeAttack = plain.minTypeAttack;
		attack.maxTypeAttack = plain.maxTypeAttack;
		attack.currentTypeAttack = plain.currentTypeAttack;
		attack.hit_delayTime = plain.hit_delayTime;
		attack.miss_delayTime = plain.miss_delayTime;
		attack.missAnimation = plain.missAnimation;
		Object.Destroy(plain);
		NormalSpeed(attack);

		Susanoo(hero);
		SusanooStrike(hero);

		// SkillTwoSide: the speed buff lasts while the counter runs down; the counter ends it.
		var rinnegan = go.AddComponent<Rinnegan>();
		rinnegan.nameState = "Skill2Side";
		rinnegan.delayToReturnIdle = 0.2f;
		// The counter and its label sit on the screen, where a boss doesn't hide them.
		var time = Kit.Label("RinneganTime", controls.parent);
		time.gameObject.SetActive(false);
		var counter = Kit.Obj("RinneganCounter", controls.parent, 0, 0, false).AddComponent<RinneganCounter>();
		counter.time = time;
		counter.duration = 5;
		counter.speed = 1f;
		counter.rinneganSkill = rinnegan;
		counter.rinneganEye = Kit.Obj("RinneganEye", go.transform, 0, 0.8f, false);
		Kit.Renderer(counter.rinneganEye, 0.3f, 0.3f);
		rinnegan.counter = counter.gameObject;
		Events(anim, "Skill2Side", 0.2, "BuffSpeed", 0.5, "FinishRinnegan");

		// SasukeHealth may turn a hit into a defence; Defend ends with FinishDefend.
		var health = go.AddComponent<SasukeHealth>();
		health.nameState = "Die";
		health.percentAutoDef = 0.3f;
		anim.AddEvent("Defend", 0.6f, "FinishDefend");
		Buttons(controls, hero);
		return hero;
	}

	// ---- skills several heroes share ----
	/// <summary>Skill1: the Susanoo appears in front and kills what it touches; its Hide ends the skill.</summary>
	static void Susanoo(Hero hero)
	{
		var skill = hero.gameObject.AddComponent<SusanoSkill>();
		skill.nameState = "Skill1";
		skill.delayToReturnIdle = 0.2f;
		var susano = Part<SusanoScript>("Susano", hero.gameObject.transform, 1.5f, 3f, 2.5f, 1.0f, "Hide");
		susano.GetComponent<Animator>().AddEvent("Show", 0.2f, "MakeSound");
		skill.susano = susano.gameObject;
		Events(hero.animator, "Skill1", 0, "MakeSealSound", 0.3, "EnableSusano");
	}

	/// <summary>Skill2 (SusanooHit, the finishing skill): the Susanoo's strike box kills in front.</summary>
	static void SusanooStrike(Hero hero)
	{
		var skill = hero.gameObject.AddComponent<SusanooHit>();
		skill.nameState = FinishingSkill;
		skill.delayToReturnIdle = 0.2f;
		skill.sunanooHitBoxCollider = Kit.Obj("SusanooBox", hero.gameObject.transform, 1.5f, 0, false);
		Kit.Box(skill.sunanooHitBoxCollider, 3f, 2f, true);
		skill.sunanooHitBoxCollider.AddComponent<SusanooBox>();
		Events(hero.animator, FinishingSkill, 0, "MakeSealSound", 0.3, "ShowSusanooBox", 0.7, "HideSusanooBox", 0.8, "DKM");
	}

	/// <summary>Skill2 (base) + GenObjectOneTime: the state makes one prefab at a point in front.</summary>
	static void OneTimeSkill2(Hero hero, GameObject prefab)
	{
		var skill = hero.gameObject.AddComponent<Skill2>();
		skill.nameState = FinishingSkill;
		skill.delayToReturnIdle = 0.2f;
		var gen = hero.gameObject.AddComponent<GenObjectOneTime>();
		gen.gameobjects = new[] { prefab };
		gen.gameobjectTransforms = new[] { Point(hero.gameObject, 0.8f) };
		Events(hero.animator, FinishingSkill, 0, "MakeHandSealSound", 0.3, "GenObject 0", 0.7, "FinishSkillAttack2");
	}

	/// <summary>SkillTwoSide (SkillCenterRayCast): a kill ray from the hero on his facing side.</summary>
	static void CenterRay(Hero hero)
	{
		var skill = hero.gameObject.AddComponent<SkillCenterRayCast>();
		skill.nameState = "Skill2Side";
		skill.delayToReturnIdle = 0.2f;
		skill.rayOrigion = Point(hero.gameObject, 0);
		skill.skillLength = 6f;
		Events(hero.animator, "Skill2Side", 0.2, "EnableRayCast", 0.7, "DisableRayCast", 0.8, "FinishSkillAttack2Side");
	}

	// ---- building helpers ----
	/// <summary>A hero child point at (dx, dy); it turns with the hero.</summary>
	static Transform Point(GameObject hero, float dx, float dy = 0) => Kit.Obj("Point", hero.transform, dx, dy).transform;

	/// <summary>An inactive skill object (tag Skill): sprite, trigger box, kinematic body, its script, and
	/// a state `Show` whose event `end` comes at `length`.</summary>
	static T Part<T>(string name, Transform parent, float x, float w, float h, float length, string end) where T : Component
	{
		var go = Kit.Obj(name, parent, x, 0, false);
		go.tag = "Skill";
		Kit.Renderer(go, w, h);
		Kit.Box(go, w, h, true);
		go.AddComponent<Rigidbody2D>().isKinematic = true;
		Kit.Animator(go, "Show").AddEvent("Show", length, end);
		return go.AddComponent<T>();
	}

	/// <summary>The hero's SkillHelper: object i appears at point i.</summary>
	static void Helper(GameObject hero, params (GameObject obj, Transform at)[] parts)
	{
		var helper = hero.AddComponent<SkillHelper>();
		helper.objects = new GameObject[parts.Length];
		helper.transforms = new Transform[parts.Length];
		for (int i = 0; i < parts.Length; i++) (helper.objects[i], helper.transforms[i]) = parts[i];
	}
}
