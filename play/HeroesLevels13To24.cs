// The heroes of levels 13..24: Obito, Madara, Hashirama, Tobirama, Sakura, Minato, Itachi (Edo
// Tensei), Temari, Kid Obito, Zabuza, Sasuke with Susanoo (Chidori set) and Hidan. Each skill plays
// the state Skill1, Skill2 (the boss fight's finishing skill) or Skill2Side; the objects a skill
// shows start hidden and hide themselves by their clip's last event.
using UnityEngine;
using UnityEngine.UI;

public static partial class Heroes
{
	/// <summary>The hero of a level 13..24, or null for another level.</summary>
	static Hero BuildLevels13To24(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			case 13: return Levels13To24.Obito(controls, x, y);
			case 14: return Levels13To24.Madara(controls, x, y);
			case 15: return Levels13To24.Hashirama(controls, x, y);
			case 16: return Levels13To24.Tobirama(controls, x, y);
			case 17: return Levels13To24.Sakura(controls, x, y);
			case 18: return Levels13To24.Minato(controls, x, y);
			case 19: return Levels13To24.ItachiTensei(controls, x, y);
			case 20: return Levels13To24.Temari(controls, x, y);
			case 21: return Levels13To24.KidObito(controls, x, y);
			case 22: return Levels13To24.Zabuza(controls, x, y);
			case 23: return Levels13To24.SusanooSasuke(controls, x, y);
			case 24: return Levels13To24.Hidan(controls, x, y);
			default: return null;
		}
	}

	/// <summary>These heroes and the parts they share, apart from the names in the other Heroes files.</summary>
	static class Levels13To24
	{
		// ---- character 13: Obito ----
		internal static Hero Obito(Transform controls, float x, float y)
		{
			var hero = Body("Obito", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);

			// Skill1: Kamui opens in front and swallows every enemy that touches it for 4 s. Pressed while
			// it is open, the other side's Skill1 button moves it to that side (the points keep their
			// side when the hero turns: CameraScript holds their holder's rotation).
			var kamui = Thing("Kamui", null, 2f, 2f, "KamuiStart", 0f, "SetNotHiding", 0.3f, "ChangeFromStartToLoop");
			var kamuiAnim = kamui.GetComponent<Animator>();
			Events(kamuiAnim, "KamuiEnd", 0f, "SetIsHiding", 0.3f, "Hide");
			Events(kamuiAnim, "KamuiEndWithoutHide", 0f, "SetIsHiding", 0.3f, "SwitchPosition");
			var k = kamui.AddComponent<Kamui>();
			var points = Kit.Obj("KamuiPoints", go.transform);
			points.AddComponent<CameraScript>();
			k.kamuiPointRight = Kit.Obj("KamuiPointRight", points.transform, 2.5f, 0).transform;
			k.kamuiPointLeft = Kit.Obj("KamuiPointLeft", points.transform, -2.5f, 0).transform;
			var skill1 = Skill<ObitoKamui>(hero, "Skill1", 0f, "StarAmaterasuSkill", 0.3f, "InitKamui", 0.5f, "FinishSkillAttack1");
			skill1.amaterasuFire = kamui;
			skill1.amaterasuPointRight = Point(go, "KamuiPoint", 2.5f);

			// Skill2: a shuriken thrown ahead (ThrowOtherItem).
			var thrower = go.AddComponent<ThrowOtherItem>();
			thrower.item = Projectile<WaterDragon>("Shuriken", 0.6f, 0.6f, 12f, "Skill");
			thrower.throwPoint = Point(go, "ShurikenPoint", 0.8f);
			Skill<Skill2>(hero, FinishingSkill, 0f, "MakeHandSealSound", 0.3f, "ThrowFireBall", 0.6f, "FinishSkillAttack2");

			RaySide(hero);
			var (left, right, _) = Buttons<ObitoSkillButton1Left, ObitoSkillButton1Right>(controls, hero);
			left.obitoKamuiScript = right.obitoKamuiScript = skill1;
			return hero;
		}

		// ---- character 14: Madara ----
		internal static Hero Madara(Transform controls, float x, float y)
		{
			var hero = Body("Madara", x, y);
			GameObject go = hero.gameObject;

			// MadaraHealth: while the guard is ready, a hit raises it at defPoint instead of hurting him;
			// then it rests DELAY seconds.
			var guard = Kit.Add<MadaraAutoDefObject>("AutoDefence", go.transform, 0.8f, 0);
			Kit.Renderer(guard.gameObject, 0.5f, 2f);
			Events(Kit.Animator(guard.gameObject, "Hide"), "MadaraDef", 0.5f, "Hide");
			guard.DELAY = 5f;
			guard.canDef = true;
			var health = Life<MadaraHealth>(hero);
			health.autoDefObject = guard;
			health.defPoint = Point(go, "DefPoint", 0.8f);

			Katon(hero);
			SusanooStrike(hero);
			WoodDefend(hero, "WoodWall", 0f, "MakeRockleeSound1", 0.3f, "SumonWithPosition", 0.3f, "Sumon");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 15: Hashirama ----
		internal static Hero Hashirama(Transform controls, float x, float y)
		{
			var hero = Body("Hashirama", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);

			// Skill1: the seal heals 2 points, then wood spikes rise in front.
			var spikes = Thing("WoodSpikes", null, 2f, 2f, "Grow", 1f, "Hide");
			spikes.AddComponent<SumonObject2>();
			var skill1 = Skill<SumonWoodSkill1>(hero, "Skill1", 0f, "MakeSkill1Sound", 0.1f, "MakeSealSound", 0.3f, "InitWood", 0.8f, "FinishSkillAttack1");
			skill1.woodJustsu = spikes;
			skill1.pointRight = Point(go, "WoodPoint", 1.5f);

			// Skill2: a wood dragon flies ahead.
			var dragon = Thing("WoodDragon", null, 2f, 1.5f, "Fly", 2f, "Hide");
			dragon.AddComponent<SumonObject>().moveSpeedX = 8f;
			var skill2 = Skill<SumonWoodSkill2>(hero, FinishingSkill, 0f, "MakeHandSealSound2", 0.1f, "MakeSealSound2", 0.3f, "InitWoodTwo", 0.8f, "FinishSkillAttack2");
			skill2.woodJustsu = dragon;
			skill2.pointRight = Point(go, "DragonPoint", 1f);

			WoodDefend(hero, "WoodWall", 0f, "MakeRockleeSound1", 0.3f, "SumonWithPosition", 0.3f, "Sumon");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 16: Tobirama ----
		internal static Hero Tobirama(Transform controls, float x, float y)
		{
			var hero = Body("Tobirama", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);

			// Skill1: the black water dragon flies along the point's right axis (it gets no direction).
			var skill1 = Skill<BlackWaterDragonSkill>(hero, "Skill1", 0f, "MakeJustsuSound", 0.3f, "InitBlackDragon", 0.6f, "FinishSkillAttack1");
			skill1.blackDragon = Projectile<WaterDragon>("BlackDragon", 2f, 1.5f, 8f, "Skill");
			skill1.blackDragonPoint = Point(go, "BlackDragonPoint", 1f);

			// Skill2: a water wave rolls ahead; SkillTwoSide: a water wall rises on both sides and ends the skill.
			var wave = Thing("WaterWave", null, 1.5f, 2f, "Roll", 2f, "Hide");
			wave.AddComponent<SumonObject>().moveSpeedX = 7f;
			var wall = Thing("WaterWall", null, 8f, 2f, "Rise", 0f, "MakeWaterSound", 1f, "FinishSkill", 1f, "Hide");
			wall.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, wave, Point(go, "WavePoint", 1f), wall, go.transform);
			Skill<Skill2>(hero, FinishingSkill, 0f, "MakeHandSealSound", 0.3f, "SumonObject 0", 0.7f, "FinishSkillAttack2");
			Skill<SkillTwoSide>(hero, "Skill2Side", 0.2f, "SumonObject 1");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 17: Sakura ----
		internal static Hero Sakura(Transform controls, float x, float y)
		{
			var hero = Body("Sakura", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);

			// Skill1: a punch breaks the ground in front; its right button begins ready (isSakura).
			var punch = Thing("GroundPunch", null, 2f, 2f, "Smash", 0.5f, "Hide");
			punch.AddComponent<SumonObject2>();
			Helper(hero.gameObject, punch, Point(go, "PunchPoint", 1.5f));
			Skill<Skill1>(hero, "Skill1", 0f, "MakeHandSealSound", 0.3f, "SumonObject 0", 0.7f, "FinishSkillAttack1");

			// Skill2 (SakuraHealth): unhittable while she heals herself 2 points.
			var heal = Effect("HealEffect", go.transform, "Show", 0.6f, "Hide");
			heal.AddComponent<OneTimeEffect>();
			var skill2 = Skill<SakuraHealth>(hero, FinishingSkill, 0f, "MakeSumonSmokeSound", 0.1f, "SetBatTu", 0.2f, "InitWoodTwo",
				0.5f, "BuffHealth", 0.8f, "SetBinhThuong", 0.8f, "FinishSkillAttack2");
			skill2.woodJustsu = heal;
			skill2.pointRight = go.transform;

			WoodDefend(hero, "SakuraSmash", 0f, "MakeRockleeSound1", 0.3f, "SumonSakuraEffect");
			var (_, right, _) = Buttons(controls, hero);
			right.isSakura = true;
			return hero;
		}

		// ---- character 18: Minato ----
		internal static Hero Minato(Transform controls, float x, float y)
		{
			var hero = Body("Minato", x, y, typeof(MinatoAttack), typeof(MinatoMove));
			GameObject go = hero.gameObject;
			var move = go.GetComponent<MinatoMove>();
			move.fastMoveSpeed = 20f;
			move.distanceFastMove = 5f;
			Life<Health>(hero);

			// Skill1: a flash strike in front; SkillTwoSide (RaseganDef): time slows while a Rasengan
			// sphere bursts on both sides.
			var strike = Thing("FlashStrike", null, 2f, 2f, "Strike", 0.5f, "Hide");
			strike.AddComponent<SumonObject2>();
			var sphere = Thing("RasenganSphere", null, 7f, 2f, "Burst", 0.5f, "Hide");
			sphere.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, strike, Point(go, "StrikePoint", 1.5f), sphere, go.transform);
			Skill<Skill1>(hero, "Skill1", 0f, "MakeHandSealSound", 0.1f, "MakeSealSound", 0.3f, "SumonObject 0", 0.7f, "FinishSkillAttack1");

			// Skill2: the Rasengan flies ahead (unhittable meanwhile).
			var rasengan = Skill<JiraiyaRasegan>(hero, FinishingSkill, 0f, "StartWaterDragon", 0.3f, "GenDragon", 0.5f, "FinishWaterDragon", 0.6f, "FinishSkillAttack2");
			rasengan.waterDragon = Projectile<WaterDragon>("Rasengan", 1f, 1f, 8f, "Skill");
			rasengan.waterDragonPoint = Point(go, "RasenganPoint", 1f);

			Skill<RaseganDef>(hero, "Skill2Side", 0f, "MakeHandSealSound", 0.1f, "PauseTime", 0.2f, "MakeLightingSound", 0.2f, "SumonObject 1",
				0.8f, "ResumeTime", 0.9f, "FinishSkillAttack2Side");
			Buttons(controls, hero);

			// The kunai buttons: a kunai flies and Minato flashes after it, striking the first enemy.
			var kunai = Kit.Add<MinatoKunaiButton>("MinatoKunaiButton", controls);
			kunai.coolTimeMax = 2f;
			kunai.foreGround = Kit.Image("MinatoKunaiCooldown", kunai.transform);
			Kit.Button("MinatoKunaiLeft", kunai.transform, kunai.ThrowLeft);
			Kit.Button("MinatoKunaiRight", kunai.transform, kunai.ThrowRight);
			return hero;
		}

		// ---- character 19: Itachi (Edo Tensei) ----
		internal static Hero ItachiTensei(Transform controls, float x, float y)
		{
			var hero = Body("ItachiTensei", x, y);
			GameObject go = hero.gameObject;
			CrowEscape(hero);
			Susanoo(hero);
			SusanooStrike(hero);

			// SkillTwoSide: Yasaka magatama burn both sides; the object ends the skill.
			var magatama = Thing("Magatama", null, 8f, 2f, "Burn", 0f, "MakeFireSound", 1f, "FinishSkill", 1f, "Hide");
			magatama.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, magatama, go.transform);
			Skill<SkillTwoSide>(hero, "Skill2Side", 0f, "MakeHandSealSound", 0.2f, "SumonObject 0");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 20: Temari ----
		internal static Hero Temari(Transform controls, float x, float y)
		{
			var hero = Body("Temari", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);
			go.AddComponent<SkillSoundEffectHelper>();

			// Skill1: a wind blade; Skill2: a whirlwind; both fly ahead.
			var blade = Thing("WindBlade", null, 1f, 1.5f, "Fly", 2f, "Hide");
			blade.AddComponent<SumonObject>().moveSpeedX = 10f;
			var whirl = Thing("Whirlwind", null, 2f, 3f, "Fly", 3f, "Hide");
			whirl.AddComponent<SumonObject>().moveSpeedX = 5f;
			Helper(hero.gameObject, blade, Point(go, "BladePoint", 1f), whirl, Point(go, "WhirlPoint", 1.5f));
			Skill<Skill1>(hero, "Skill1", 0f, "MakeWindSound", 0.3f, "SumonObject 0", 0.6f, "FinishSkillAttack1");
			Skill<Skill2>(hero, FinishingSkill, 0f, "MakeHandSealSound", 0.3f, "MakeWindSound", 0.4f, "SumonObject 1", 0.8f, "FinishSkillAttack2");

			RaySide(hero);
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 21: Kid Obito ----
		internal static Hero KidObito(Transform controls, float x, float y)
		{
			var hero = Body("KidObito", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);
			Katon(hero);

			// Skill2: the Sharingan slows time (0.5 for delayToReturnIdle seconds) and a kunai flies ahead.
			var kunai = Skill<ObitoKidKunai>(hero, FinishingSkill, 0f, "StartWaterDragon", 0.2f, "GenDragon", 0.4f, "FinishSkillAttack2");
			kunai.delayToReturnIdle = 1f;
			kunai.waterDragon = Projectile<WaterDragon>("SharinganKunai", 0.6f, 0.3f, 12f, "Skill");
			kunai.waterDragonPoint = Point(go, "KunaiPoint", 0.8f);
			kunai.smallSharingan = Kit.Obj("SmallSharingan", go.transform, 0, 1.2f, false);
			Kit.Renderer(kunai.smallSharingan, 0.4f, 0.4f);

			// SkillTwoSide: a ring of fire on both sides; the object ends the skill.
			var ring = Thing("FireRing", null, 7f, 2f, "Burn", 0f, "MakeFireSound", 1f, "FinishSkill", 1f, "Hide");
			ring.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, ring, go.transform);
			Skill<SkillTwoSide>(hero, "Skill2Side", 0f, "MakeHandSealSound", 0.2f, "SumonObject 0");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 22: Zabuza ----
		internal static Hero Zabuza(Transform controls, float x, float y)
		{
			var hero = Body("Zabuza", x, y);
			GameObject go = hero.gameObject;
			Animator anim = hero.animator;

			// ZabuzaHealth: some hits become a water escape (WaterExplosion, then WaterAppear).
			Life<ZabuzaHealth>(hero).percentAutoDef = 0.3f;
			Events(anim, "WaterExplosion", 0f, "MakeWaterExplosionSound", 0.5f, "ZabuzaAppear");
			Events(anim, "WaterAppear", 0.3f, "SetCanAttackWhenAppear", 0.3f, "RealAppear");

			// Skill1: time slows for the throw of the sword, which flies ahead; GenDragon resumes the buttons.
			var sword = Skill<SwordSkill>(hero, "Skill1", 0f, "StartWaterDragon", 0.1f, "PauseTime", 0.2f, "ResumeTime",
				0.25f, "MakeSwordThrowSound", 0.3f, "GenDragon");
			sword.waterDragon = Projectile<OrochimaruSwordObject>("Kubikiribocho", 1.5f, 0.5f, 10f, "Skill");
			sword.waterDragonPoint = Point(go, "SwordPoint", 1f);

			// Skill2: the water dragon flies ahead (unhittable meanwhile).
			var sumon = Skill<ZabuzaSumon>(hero, FinishingSkill, 0f, "StartSumon", 0.05f, "MakeHandSealSound1", 0.1f, "DisableCanGetHit",
				0.2f, "MakeWaterAppearSound", 0.3f, "GenSumonObject", 0.4f, "MakeWaterExplosionSound", 0.5f, "EnableCanGetHit", 0.6f, "FinishSkillAttack2");
			sumon.waterDragon = Projectile<WaterDragon>("ZabuzaWaterDragon", 2f, 1.5f, 8f, "Skill");
			sumon.waterDragonPoint = Point(go, "WaterDragonPoint", 1f);

			// SkillTwoSide (MidSkill): hidden in the mist, he cuts down every enemy on his ray for 4 s
			// (Loop), then Appear ends it.
			var mist = Kit.Add<MidObject>("Mist", go.transform);
			Kit.Renderer(mist.gameObject, 12f, 6f);
			Kit.Animator(mist.gameObject, "Clear");
			var mid = Skill<MidSkill>(hero, "Skill2Side", 0f, "SetIsUsingSkill", 0.1f, "MakeSwordSound", 0.2f, "MakeLightingSound", 0.3f, "ChangeToLoop");
			Events(anim, "Appear", 0f, "SetNonUsingSkill", 0.3f, "FinishMidSkill");
			mid.midObject = mist;
			mid.rayOrigion = go.transform;
			mid.skillLength = 6f;
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 23: Sasuke with Susanoo (Chidori set) ----
		internal static Hero SusanooSasuke(Transform controls, float x, float y)
		{
			var hero = Body("SusanooSasuke", x, y);
			GameObject go = hero.gameObject;
			Life<SasukeHealth>(hero).percentAutoDef = 0.3f;
			Events(hero.animator, "Defend", 0.5f, "FinishDefend");
			Susanoo(hero);
			SusanooStrike(hero);
			go.AddComponent<SkillSoundEffectHelper>();
			Events(hero.animator, FinishingSkill, 0.2f, "MakeSusanooAttackSound");

			// SkillTwoSide (ChidoriDefend): a Chidori stream strikes both sides; the object ends the skill.
			var stream = Thing("ChidoriStream", null, 7f, 2f, "Strike", 0f, "MakeLightningSound", 1f, "FinishSkill", 1f, "Hide");
			stream.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, stream, go.transform);
			Skill<ChidoriDefend>(hero, "Skill2Side", 0f, "MakeHandSealSound", 0.1f, "MakeLightingSound", 0.2f, "SumonObject 0");
			Buttons(controls, hero);
			return hero;
		}

		// ---- character 24: Hidan ----
		internal static Hero Hidan(Transform controls, float x, float y)
		{
			var hero = Body("Hidan", x, y);
			GameObject go = hero.gameObject;
			Life<Health>(hero);

			// Skill1: unhittable, he dashes ahead and cuts every enemy on his ray.
			var dash = Skill<HindanSkill1>(hero, "Skill1", 0f, "MakeHandSealSkillSound", 0.1f, "StartChidori", 0.2f, "ChangeToSkillMove",
				0.7f, "SetNormal", 0.7f, "FinishSkillAttack1");
			dash.skillLength = 2f;
			dash.deltaXMoveSkill = 4f;
			dash.speedMoveSkill = 10f;

			// Skill2: a swing of the scythe (HidanSwordBox) in front; SkillTwoSide (HidanSkillCenter): the
			// Jashin ritual strikes both sides.
			var scythe = Thing("Scythe", go.transform, 2.5f, 2f, "Swing", 0.5f, "Hide");
			scythe.AddComponent<HidanSwordBox>();
			scythe.AddComponent<OneTimeEffect>();
			var ritual = Thing("JashinRitual", null, 8f, 2f, "Curse", 0.8f, "Hide");
			ritual.AddComponent<SumonObjectScript>();
			Helper(hero.gameObject, scythe, Point(go, "ScythePoint", 1.2f), ritual, go.transform);
			Skill<Skill2>(hero, FinishingSkill, 0f, "MakeHandSealSound", 0.2f, "SumonObject 0", 0.7f, "FinishSkillAttack2");
			Skill<HidanSkillCenter>(hero, "Skill2Side", 0f, "MakeLightingSound", 0.2f, "SumonObject 1", 1f, "FinishSumonSkill");
			Buttons(controls, hero);
			return hero;
		}

		// ---- kits shared by these heroes ----
		/// <summary>FireSkill: the fire ball shows in front and burns every enemy on its ray while it lasts.</summary>
		static void Katon(Hero hero)
		{
			GameObject go = hero.gameObject;
			var ball = Kit.Obj("FireBall", go.transform, 0, 0, false);
			Kit.Renderer(ball, 3f, 1.5f);
			Kit.Box(ball, 3f, 1.5f, true);
			Events(Kit.Animator(ball, "Burn"), "Burn", 0.1f, "MakeSound", 1f, "Hide");
			var script = ball.AddComponent<FireBallScript>();
			script.directionControl = go.GetComponent<DirectionControl>();
			script.fireBallPoint = Point(go, "FireBallPoint", 2f);
			Skill<FireSkill>(hero, "Skill1", 0f, "MakeKatumSound", 0.3f, "InitFireBall", 0.6f, "FinishSkillAttack1").fireBall = ball;
		}

		/// <summary>SusanooHit: Susanoo's blow, a hit box in front while the hero cannot be hit.</summary>
		static void SusanooStrike(Hero hero)
		{
			var box = Kit.Obj("SusanooBox", hero.gameObject.transform, 1.5f, 0, false);
			box.tag = "Skill";
			Kit.Box(box, 3f, 2f, true);
			box.AddComponent<SusanooBox>();
			Skill<SusanooHit>(hero, FinishingSkill, 0f, "MakeSealSound", 0.2f, "ShowSusanooBox", 0.8f, "HideSusanooBox", 0.9f, "DKM")
				.sunanooHitBoxCollider = box;
		}

		/// <summary>SusanoSkill: Susanoo appears around the hero; its clip's Hide ends the skill.</summary>
		static void Susanoo(Hero hero)
		{
			var susano = Kit.Obj("Susanoo", hero.gameObject.transform, 1.5f, 0.5f, false);
			susano.tag = "Skill";
			Kit.Renderer(susano, 4f, 3f);
			Kit.Box(susano, 4f, 3f, true);
			Events(Kit.Animator(susano, "Attack"), "Attack", 0.3f, "MakeSound", 1.2f, "Hide");
			susano.AddComponent<SusanoScript>();
			Skill<SusanoSkill>(hero, "Skill1", 0f, "MakeSealSound", 0.2f, "EnableSusano").susano = susano;
		}

		/// <summary>SumonWoodDefend: wood (or Sakura's smash) rises on both sides; its clip ends the skill.</summary>
		static void WoodDefend(Hero hero, string name, params object[] events)
		{
			var wood = Thing(name, null, 8f, 2.5f, "Rise", 1f, "FinishSkill", 1f, "Hide");
			wood.AddComponent<SumonObjectScript>();
			Skill<SumonWoodDefend>(hero, "Skill2Side", events).woodJustsu = wood;
		}

		/// <summary>SkillCenterRayCast: every enemy on the ray ahead dies while it is on.</summary>
		static void RaySide(Hero hero)
		{
			var ray = Skill<SkillCenterRayCast>(hero, "Skill2Side", 0.2f, "EnableRayCast", 1f, "DisableRayCast", 1f, "FinishSkillAttack2Side");
			ray.rayOrigion = hero.gameObject.transform;
			ray.skillLength = 6f;
		}

		/// <summary>SasukeHealth with ItachiCloneScript: some hits become a crow escape (Defend, then Appear).</summary>
		static void CrowEscape(Hero hero)
		{
			GameObject go = hero.gameObject;
			Life<SasukeHealth>(hero).percentAutoDef = 0.3f;
			var clone = go.AddComponent<ItachiCloneScript>();
			clone.birdEffect = Effect("Crows", go.transform, "Fly", 1f, "Hide");
			clone.birdEffect.AddComponent<OneTimeEffect>();
			clone.birdEffectTransform = Point(go, "CrowPoint", -0.5f);
			clone.xForce = -150f;
			clone.yForce = 100f;
			clone.speedMove = 5f;
			Events(hero.animator, "Defend", 0f, "StartDefend", 0.2f, "StartFly", 0.8f, "FinishFly");
			Events(hero.animator, "Appear", 0.3f, "FinishDefend");
		}

		// ---- helpers ----
		/// <summary>Adds a skill component playing state, with that state's events and a short return to Idle.</summary>
		static T Skill<T>(Hero hero, string state, params object[] events) where T : AbstractAction
		{
			var skill = hero.gameObject.AddComponent<T>();
			skill.nameState = state;
			if (skill is Skill1 s1) s1.delayToReturnIdle = 0.2f;
			if (skill is Skill2 s2) s2.delayToReturnIdle = 0.2f;
			if (skill is SkillTwoSide side) side.delayToReturnIdle = 0.2f;
			Events(hero.animator, state, events);
			return skill;
		}

		static T Life<T>(Hero hero) where T : Health
		{
			var health = hero.gameObject.AddComponent<T>();
			health.nameState = "Die";
			return health;
		}

		static Transform Point(GameObject hero, string name, float x) => Kit.Obj(name, hero.transform, x, 0).transform;

		/// <summary>A hidden skill object (tagged Skill, so it also breaks bomb birds): sprite, trigger box
		/// (and a kinematic body when it is not the hero's child), and its first state's events.</summary>
		static GameObject Thing(string name, Transform parent, float w, float h, string state, params object[] events)
		{
			var go = Kit.Obj(name, parent, 0, 0, false);
			go.tag = "Skill";
			Kit.Renderer(go, w, h);
			Kit.Box(go, w, h, true);
			if (parent == null) go.AddComponent<Rigidbody2D>().isKinematic = true;
			Events(Kit.Animator(go, state), state, events);
			return go;
		}

	}
}
