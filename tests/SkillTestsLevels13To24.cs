// The skills of the heroes of levels 13..24, each through its buttons against placed enemies.
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Each test starts one level, usually spends the mana item, places enemies with EnemyAt at signed
/// offsets from the hero and presses the skill button on the matching side, waiting long enough for
/// the skill to land. Kills returns the death instead of asserting it, so a test can join it to a
/// second enemy's death with &amp;&amp;, and Back closes a test by checking that control came back.
/// Steps share one level, so cooldowns, time scale and health carry over from one step to the next.
/// </summary>
public class SkillTestsLevels13To24
{
	/// <summary>Puts an enemy dx from the hero, runs the commands and tells whether it died.</summary>
	static bool Kills(float dx, params string[] commands)
	{
		// The enemy exists before any command runs, and isDie is read only after all of them, so
		// the last wait must cover the skill's travel and hit.
		var enemy = EnemyAt(dx);
		Do(commands);
		return enemy.isDie;
	}

	/// <summary>The hero has control again and nothing threw.</summary>
	static void Back()
	{
		// Called only after a skill's waits, so a skill that still holds the hero at that point
		// fails here.
		Assert.True(AttackScript.Instance.canAttack);
		Assert.False(ControllerUseSkill.Instance.isUsingOneSkill);
		Assert.Empty(Engine.Exceptions);
	}

	static float Life => HealthBarScript.instance.current_Health;

	[Fact]
	public void ObitoKamuiMovesSidesShurikenAndRay()
	{
		Level(13);
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 0.8"));
		Assert.True(Kills(-3, "click Skill1Left", "wait 0.8"));
		// Right after the left Kamui its button is not ready; 3 s later it is again, and the
		// amaterasuFire object is hidden.
		Assert.False(ButtonSkill1Left.Instance.isActive);
		Do("wait 3");
		Assert.False(((ObitoKamui)Skill1.Instance).amaterasuFire.activeSelf);
		Assert.True(ButtonSkill1Left.Instance.isActive);
		Assert.True(Kills(-5, "click Skill2Left", "wait 1"));
		Assert.True(Kills(-4, "click Skill2Side", "wait 1.5"));
		// Opened facing left, Kamui moves to the right.
		Do("wait 8");
		Assert.True(Kills(-3, "click Skill1Left", "wait 0.8"));
		Assert.True(Kills(3, "click Skill1Right", "wait 0.8"));
		Back();
	}

	[Fact]
	public void MadaraGuardBlocksThenKatonSusanooAndWood()
	{
		Level(14);
		var guard = Find<MadaraAutoDefObject>();
		EnemyAt(1.2f);
		Do("wait 2.2");
		// Full health after the enemy at 1.2 had 2.2 s to strike, together with canDef false,
		// shows the guard took that hit and is spent.
		Assert.Equal(HealthBarScript.instance.max_Health, Life);
		Assert.False(guard.canDef);
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 0.8"));
		Assert.True(Kills(-2, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		// Kills runs first, so right.isDie is read after the Skill2Side wait; the one skill must
		// kill enemies on both sides.
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void HashiramaWoodHealsAndStrikes()
	{
		Level(15);
		var near = EnemyAt(1.2f);
		Do("wait 2");
		// Sampled after the near enemy had 2 s to strike, so Skill1 has to raise Life above a
		// lowered value while also killing that enemy.
		float hurt = Life;
		Do("click ManaItem", "click Skill1Right", "wait 1");
		Assert.True(Life > hurt && near.isDie);
		Assert.True(Kills(-4, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void TobiramaDragonWaveAndWall()
	{
		Level(16);
		Do("click ManaItem");
		Assert.True(Kills(-5, "click Skill1Left", "wait 1"));
		Assert.True(Kills(5, "click Skill2Right", "wait 1"));
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void SakuraPunchIsReadyHealsAndSmashes()
	{
		Level(17);
		Assert.True(Kills(2, "click Skill1Right", "wait 1"));
		EnemyAt(-1.2f);
		Do("wait 2");
		float hurt = Life;
		Do("click ManaItem", "click Skill2Left", "wait 1");
		Assert.True(Life > hurt);
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void MinatoFlashesToTheKunaiAndSlowsTime()
	{
		Level(18);
		Do("wait 2");
		// Read before the flash, which must spend exactly one kunai and leave the hero past x 1.
		int kunai = Pref("kunai");
		var hero = AttackScript.Instance.transform;
		Assert.True(Kills(4, "click MinatoKunaiRight", "wait 1"));
		Assert.True(hero.position.x > 1);
		Assert.Equal(kunai - 1, Pref("kunai"));
		Do("click ManaItem");
		Assert.True(Kills(-2, "click Skill1Left", "wait 1"));
		Assert.True(Kills(-5, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		Do("click Skill2Side", "wait 0.4");
		// 0.4 s after the click, time runs at half speed; 1.3 s later, 1.7 s in all, it is back to
		// 1.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(Kills(-3, "wait 1.3") && right.isDie);
		Assert.Equal(1f, Time.timeScale);
		Back();
	}

	[Fact]
	public void ItachiCrowsSusanooAndMagatama()
	{
		Level(19);
		// Set to 1 before the enemy is placed; with it, the hit during the next 1.8 s must leave
		// health full.
		Find<SasukeHealth>().percentAutoDef = 1f;
		EnemyAt(1.2f);
		Do("wait 1.8");
		Assert.Equal(HealthBarScript.instance.max_Health, Life);
		Do("wait 1");
		Back();
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 1.5"));
		Back();
		Assert.True(Kills(-2, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void TemariWindAndRay()
	{
		Level(20);
		Do("click ManaItem");
		Assert.True(Kills(5, "click Skill1Right", "wait 1"));
		Assert.True(Kills(-5, "click Skill2Left", "wait 1.5"));
		Assert.True(Kills(-4, "click Skill2Side", "wait 1.5"));
		Back();
	}

	[Fact]
	public void KidObitoKatonSharinganKunaiAndFireRing()
	{
		Level(21);
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 0.8"));
		Assert.True(Kills(-3, "click Skill2Left", "wait 1"));
		// Still at half speed when Kills returns after its 1 s wait, and back to 1 within 1.5 s
		// more.
		Assert.Equal(0.5f, Time.timeScale);
		Do("wait 1.5");
		Assert.Equal(1f, Time.timeScale);
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void ZabuzaWaterEscapeSwordDragonAndMist()
	{
		Level(22);
		Find<ZabuzaHealth>().percentAutoDef = 1f;
		EnemyAt(1.2f);
		Do("wait 1.8");
		Assert.Equal(HealthBarScript.instance.max_Health, Life);
		Do("wait 0.7");
		Back();
		Do("click ManaItem", "click Skill1Right", "wait 0.15");
		// At 0.15 s the skill runs time at 0.2; 1 s later time is normal and the left Skill1
		// button is ready again.
		Assert.Equal(0.2f, Time.timeScale);
		Do("wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ButtonSkill1Left.Instance.isActive);
		Assert.True(Kills(-5, "click Skill2Left", "wait 1"));
		Assert.True(Kills(-4, "click Skill2Side", "wait 2"));
		// Right after Skill2Side the hero's Health reports isDie, and 3 s later it no longer does.
		Assert.True(Health.Instance.isDie);
		Do("wait 3");
		Assert.False(Health.Instance.isDie);
		Back();
	}

	[Fact]
	public void SasukeDefendsSusanooAndChidori()
	{
		Level(23);
		Find<SasukeHealth>().percentAutoDef = 1f;
		EnemyAt(1.2f);
		Do("wait 1.8");
		Assert.Equal(HealthBarScript.instance.max_Health, Life);
		Do("wait 0.5");
		Back();
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 1.5"));
		Assert.True(Kills(-2, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}

	[Fact]
	public void HidanDashScytheAndRitual()
	{
		Level(24);
		Do("click ManaItem");
		Assert.True(Kills(3, "click Skill1Right", "wait 1"));
		// The dash carries the hero beyond the killed enemy's offset of 3.
		Assert.True(AttackScript.Instance.transform.position.x > 3);
		Assert.True(Kills(-2, "click Skill2Left", "wait 1"));
		var right = EnemyAt(3);
		Assert.True(Kills(-3, "click Skill2Side", "wait 1.5") && right.isDie);
		Back();
	}
}
