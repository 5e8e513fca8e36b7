// The heroes of the levels and the tutorial: Heroes.Build makes the hero of a character (tagged
// Player) with its attack, move, throw, health, items and skills, the objects they use, the
// animator's event table, and the character's skill buttons on the controls panel it is given.
// Level N is character N's (DataScript.getCharacterName); level 35 is character 23's Rinnegan set.
// The characters are built in HeroesLevels2To12/13To24/25To35.cs (partial class), each reusing Body and SkillButton.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>What Heroes.Build makes: the hero and the skill buttons (for Btn_ManaItem.buttons).</summary>
public class Hero
{
	public GameObject gameObject;
	public Animator animator;
	public readonly List<GameObject> skillButtons = new List<GameObject>();
}

public static partial class Heroes
{
	/// <summary>The Move list's finishing skill state: MoveListController plays it on the hero.</summary>
	public const string FinishingSkill = "Skill2";

	/// <summary>Builds the hero of that level's character at (x, y), its skill buttons under controls.</summary>
	public static Hero Build(int level, Transform controls, float x = 0, float y = 0)
	{
		return BuildLevels2To12(level, controls, x, y) ?? BuildLevels13To24(level, controls, x, y)
			?? BuildLevels25To35(level, controls, x, y) ?? Naruto(controls, x, y);
	}

	// ---- character 1: Naruto ----
	static Hero Naruto(Transform controls, float x, float y)
	{
		var hero = Body("Naruto", x, y);
		GameObject go = hero.gameObject;
		Animator anim = hero.animator;

		// Skill1 (both sides): the Kyubi's call strikes every enemy on the ray in front.
		var kyubi = go.AddComponent<NarutoSkill>();
		kyubi.nameState = "Skill1";
		kyubi.skillLength = 6f;
		kyubi.delayToReturnIdle = 0.2f;
		anim.AddEvent("Skill1", 0f, "MakeSound");
		anim.AddEvent("Skill1", 0.5f, "KyubiAttackEffect");
		anim.AddEvent("Skill1", 1f, "FinishSkillAttack1");

		// Skill2 (both sides, and the boss fight's finishing skill): the smoke of the shadow clone
		// flies ahead and leaves the clone, who takes the enemies' blows and explodes at the third.
		var clone = go.AddComponent<NarutoClone>();
		clone.nameState = FinishingSkill;
		clone.delayToReturnIdle = 0.2f;
		clone.waterDragon = ShadowClone();
		clone.waterDragonPoint = Kit.Obj("WaterDragonPoint", go.transform, 1f, 0).transform;
		anim.AddEvent(FinishingSkill, 0f, "StartWaterDragon");
		anim.AddEvent(FinishingSkill, 0.3f, "GenDragon");
		anim.AddEvent(FinishingSkill, 0.8f, "FinishSkillAttack2");

		// SkillTwoSide: the Kyubi defence strikes both sides while it lasts and keeps hits off.
		var defend = go.AddComponent<NarutoDefend>();
		defend.nameState = "Skill2Side";
		defend.skillLength = 5f;
		defend.delayToReturnIdle = 0.2f;
		anim.AddEvent("Skill2Side", 0f, "StartKyubyDefend");
		anim.AddEvent("Skill2Side", 0.2f, "MakeSkillSound");
		anim.AddEvent("Skill2Side", 1.2f, "FinishKyubyDefend");
		anim.AddEvent("Skill2Side", 1.2f, "FinishSkillAttack2Side");

		var health = go.AddComponent<NarutoHealth>();
		health.nameState = "Die";
		health.narutoDefend = defend;

		health.kyubiDefendButton = Buttons(controls, hero).side;
		return hero;
	}

	/// <summary>The smoke NarutoClone.GenDragon throws: it strikes the enemies it passes, then lands and shows
	/// the clone (tagged Player, so enemies strike it), whose explosion strikes along its ray.</summary>
	static GameObject ShadowClone()
	{
		var p = Kit.Prefab("Smoke");
		Kit.Renderer(p, 1.5f, 1.5f);
		Kit.Box(p, 1.5f, 1.5f, true);
		p.AddComponent<Rigidbody2D>().isKinematic = true;
		var smoke = p.AddComponent<Smoke>();
		smoke.moveSpeed = 8f;
		var anim = Kit.Animator(p, "Smoke");
		anim.AddEvent("Smoke", 0.3f, "InitClone");
		anim.AddKey("Smoke", 0.3f, "moveSpeed", 0f); // the smoke comes to rest where the clone stands
		anim.AddEvent("Smoke", 8f, "Destroy");
		var c = Kit.Obj("Clone", p.transform, 0, 0, false);
		c.tag = "Player";
		Kit.Renderer(c, 1f, 2f);
		Kit.Box(c, 1f, 2f);
		var cloneObject = c.AddComponent<CloneObject>();
		cloneObject.skillLength = 6f;
		cloneObject.rayOrigionPoint = c.transform;
		c.AddComponent<CloneObjectHealth>();
		var cloneAnim = Kit.Animator(c, "Stand");
		cloneAnim.AddEvent("Explosion", 0f, "MakeWaterExplosionSound");
		cloneAnim.AddEvent("Explosion", 0.5f, "DeActive");
		smoke.clone = c;
		return p;
	}

	/// <summary>The water dragon NarutoClone.GenDragon throws: it strikes every enemy it passes.</summary>
	static GameObject WaterDragon() => Projectile<WaterDragon>("WaterDragon", 2f, 1.5f, 8f);

	/// <summary>A state's events: pairs of time and function ("Function n" passes the int n).</summary>
	public static void Events(Animator anim, string state, params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2)
		{
			var f = ((string)pairs[i + 1]).Split(' ');
			anim.AddEvent(state, System.Convert.ToSingle(pairs[i]), f[0], f.Length > 1 ? (object)int.Parse(f[1]) : null);
		}
	}

	/// <summary>The hero's SkillHelper: pairs of (object, point) for SumonObject(i).</summary>
	public static SkillHelper Helper(GameObject hero, params Object[] pairs)
	{
		var helper = hero.AddComponent<SkillHelper>();
		helper.objects = new GameObject[pairs.Length / 2];
		helper.transforms = new Transform[pairs.Length / 2];
		for (int i = 0; i < helper.objects.Length; i++)
		{
			helper.objects[i] = (GameObject)pairs[2 * i];
			helper.transforms[i] = (Transform)pairs[2 * i + 1];
		}
		return helper;
	}

	/// <summary>A projectile prefab a skill Instantiates with a direction; its clip removes it.</summary>
	public static GameObject Projectile<T>(string name, float w, float h, float speed, string tag = "Untagged") where T : ItemScript
	{
		var p = Kit.Prefab(name);
		p.tag = tag;
		Kit.Renderer(p, w, h);
		Kit.Box(p, w, h, true);
		p.AddComponent<Rigidbody2D>().isKinematic = true;
		p.AddComponent<T>().moveSpeed = speed;
		Kit.Animator(p, "Fly").AddEvent("Fly", 2f, "Remove");
		return p;
	}

	// ---- the parts every hero has ----
	/// <summary>The hero's body and the scripts every character shares; the character adds its Health
	/// subclass and skills. The hero faces right (rotation 0) at the start. attack / move: an
	/// AttackScript / MoveScript subclass instead (e.g. MinatoAttack, MinatoMove).</summary>
	public static Hero Body(string name, float x, float y, System.Type attackType = null, System.Type moveType = null)
	{
		var go = Kit.Obj(name, null, x, y);
		go.tag = "Player";
		Kit.Renderer(go, 1f, 2f);
		Kit.Box(go, 1f, 2f);
		go.AddComponent<Rigidbody2D>();
		var anim = Kit.Animator(go, "Idle");
		var hero = new Hero { gameObject = go, animator = anim };

		var direction = go.AddComponent<DirectionControl>();
		direction.currentDirection = "right";
		go.AddComponent<DetectorCollision>().startDirection = "right";

		var attack = (AttackScript)go.AddComponent(attackType ?? typeof(AttackScript));
		attack.minTypeAttack = 1;
		attack.maxTypeAttack = 3;
		attack.currentTypeAttack = 1;
		attack.attackLength = 1.5f;
		attack.hit_delayTime = 0.1f;
		attack.miss_delayTime = 0.5f;
		attack.missAnimation = Effect("MissEffect", go.transform, "Miss", 0.3f, "Disable");
		attack.missAnimation.AddComponent<MissAnimationScript>();
		attack.missAnimation.AddComponent<FixRotation>();
		for (int i = 1; i <= 3; i++) anim.AddEvent("Attack" + i, 0.1f, "Attack");

		((MoveScript)go.AddComponent(moveType ?? typeof(MoveScript))).distanceMove = 2f;

		var thrower = go.AddComponent<ThrowScript>();
		thrower.nameState = "Throw";
		thrower.item = Kunai();
		thrower.throwPoint = Kit.Obj("ThrowPoint", go.transform, 0.7f, 0).transform;
		anim.AddEvent("Throw", 0.1f, "ThrowItem");

		go.AddComponent<ControllerUseSkill>();
		go.AddComponent<FlickerEffect>();
		var healthItem = go.AddComponent<HealthItem>();
		healthItem.effect = Effect("HealthEffect", go.transform, "Show", 0.5f, "Hide");
		healthItem.effect.AddComponent<OneTimeEffect>();
		var manaItem = go.AddComponent<ManaItem>();
		manaItem.effect = Effect("ManaEffect", go.transform, "Show", 0.5f, "Hide");
		manaItem.effect.AddComponent<OneTimeEffect>();
		return hero;
	}

	/// <summary>The move distance and attack length that the fast heroes' SetNormalSpeed restores.</summary>
	static void NormalSpeed(AttackScript attack)
	{
		attack.GetComponent<MoveScript>().distanceMove = 1.2f;
		attack.attackLength = 0.2f;
	}

	/// <summary>The plain kunai ThrowScript throws along the throw point's right axis.</summary>
	static GameObject Kunai()
	{
		var p = Kit.Prefab("Kunai");
		p.tag = "Kunai";
		Kit.Renderer(p, 0.5f, 0.2f);
		Kit.Box(p, 0.5f, 0.2f, true);
		p.AddComponent<Rigidbody2D>().isKinematic = true;
		p.AddComponent<ItemScript>().moveSpeed = 12f;
		return p;
	}

	/// <summary>A child effect that starts hidden and hides itself by an event at the end of its state.</summary>
	static GameObject Effect(string name, Transform hero, string state, float length, string hide)
	{
		var fx = Kit.Obj(name, hero, 0, 0, false);
		Kit.Renderer(fx);
		Kit.Animator(fx, state).AddEvent(state, length, hide);
		return fx;
	}

	/// <summary>The five skill buttons (Skill1Left/Right of kinds L and R, Skill2Left/Right, Skill2Side).</summary>
	public static (L left, R right, ButtonSkill2Side side) Buttons<L, R>(Transform controls, Hero hero) where L : ButtonSkill1Left where R : ButtonSkill1Right
	{
		var s1Left = SkillButton<L>("Skill1Left", controls, 10f, hero);
		s1Left.foreGround = Cooldown(s1Left);
		s1Left.GetComponent<Button>().onClick.AddListener(s1Left.UseSkill);
		var s1Right = SkillButton<R>("Skill1Right", controls, 10f, hero);
		s1Right.foreGround = Cooldown(s1Right);
		s1Right.GetComponent<Button>().onClick.AddListener(s1Right.UseSkill);
		var s2Left = SkillButton<ButtonSkill2Left>("Skill2Left", controls, 12f, hero);
		s2Left.foreGround = Cooldown(s2Left);
		s2Left.GetComponent<Button>().onClick.AddListener(s2Left.UseSkill);
		var s2Right = SkillButton<ButtonSkill2Right>("Skill2Right", controls, 12f, hero);
		s2Right.foreGround = Cooldown(s2Right);
		s2Right.GetComponent<Button>().onClick.AddListener(s2Right.UseSkill);
		var side = SkillButton<ButtonSkill2Side>("Skill2Side", controls, 20f, hero);
		side.foreGround = Cooldown(side);
		side.GetComponent<Button>().onClick.AddListener(side.UseSkill);
		return (s1Left, s1Right, side);
	}

	/// <summary>The five skill buttons of the plain kinds.</summary>
	public static (ButtonSkill1Left left, ButtonSkill1Right right, ButtonSkill2Side side) Buttons(Transform controls, Hero hero)
		=> Buttons<ButtonSkill1Left, ButtonSkill1Right>(controls, hero);

	/// <summary>A skill button on the controls panel, named for `click`, with its cooldown script.</summary>
	public static T SkillButton<T>(string name, Transform controls, float coolTimeMax, Hero hero) where T : AbstractButtonSkill
	{
		var button = Kit.Button(name, controls, null);
		var script = button.gameObject.AddComponent<T>();
		script.coolTimeMax = coolTimeMax;
		hero.skillButtons.Add(button.gameObject);
		return script;
	}

	static Image Cooldown(Component button) => Kit.Image(button.name + "Cooldown", button.transform);
}
