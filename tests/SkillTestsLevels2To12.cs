// The skills of the heroes of levels 2..12 started from their buttons (the skill buttons'
// shared rules are in LevelTests).
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// Each hero test calls Ready, then for every skill places enemies, presses the button, waits and
/// asserts the deaths before ControlBack, so a skill that leaves the hero locked, out of Idle or
/// with exceptions fails at the step that ran it. Some tests call Ready again to check one case
/// from a fresh level. The last test loops over levels 2 to 12, answering each boss's arrows
/// without the mana item.
/// </summary>
public class SkillTestsLevels2To12
{
	/// <summary>Starts the level, makes every skill button ready (the save's one mana item).</summary>
	static GameObject Ready(int level)
	{
		// Returned so tests can read the hero's position after a dash.
		var hero = Level(level);
		Do("click ManaItem");
		return hero;
	}

	/// <summary>The skill is over: the hero can attack and throw, no skill runs, nothing threw.</summary>
	static void ControlBack()
	{
		Assert.True(AttackScript.Instance.canAttack);
		Assert.True(ThrowScript.Instance.canThrow);
		Assert.False(ControllerUseSkill.Instance.isUsingOneSkill);
		// The hero's animator must be back in Idle; State reads the same value for tests that
		// check other states.
		Assert.Equal("Idle", Find<Health>().GetComponent<Animator>().CurrentState);
		Assert.Empty(Engine.Exceptions);
	}

	static string State() => Find<Health>().GetComponent<Animator>().CurrentState;

	[Fact]
	public void SasukeKatonChidoriAndSharingan()
	{
		var hero = Ready(2);
		var near = EnemyAt(3);
		Do("click Skill1Right", "wait 1");
		Assert.True(near.isDie);
		ControlBack();

		var far = EnemyAt(3);
		Do("click Skill2Right", "wait 1.5");
		Assert.True(far.isDie);
		// With precision 2 both sides are rounded to two decimals, so 4.004 passes and 4.006,
		// which rounds to 4.01, fails.
		Assert.Equal(4f, hero.transform.position.x, 2);
		ControlBack();

		Do("click Skill2Side", "wait 0.5");
		Assert.Equal(0.5f, Time.timeScale);
		// Animator speed 2 at time scale 0.5 gives 2 × 0.5 = 1, so the hero animates at normal
		// pace while the rest is slowed.
		Assert.Equal(2f, hero.GetComponent<Animator>().speed);
		Do("click Pause", "click Resume");
		// Pausing and resuming must bring back the skill's 0.5, not reset time to 1.
		Assert.Equal(0.5f, Time.timeScale);
		Do("wait 6");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ButtonSkill2Side.Instance.isActive);
		ControlBack();
	}

	[Fact]
	public void NejiKaitenPushAnd64Palms()
	{
		Ready(3);
		var left = EnemyAt(-1.8f);
		var right = EnemyAt(1.8f);
		Do("click Skill1Right", "wait 1.5");
		Assert.True(left.isDie && right.isDie);
		ControlBack();

		var ahead = EnemyAt(3.5f);
		Do("click Skill2Right", "wait 1");
		Assert.True(ahead.isDie);
		ControlBack();

		var behind = EnemyAt(-2f);
		// The left tap 0.3 s into the skill is what must reach the enemy at -2.
		Do("click Skill2Side", "wait 0.3", "tap left", "wait 0.3");
		Assert.True(behind.isDie);
		Do("wait 2.5");
		ControlBack();
	}

	[Fact]
	public void RockleeDashGateKickAndOpenGates()
	{
		var hero = Ready(4);
		// A Skill1 press while Skill2 runs is refused and leaves its button ready.
		var first = EnemyAt(3);
		Do("click Skill2Right", "click Skill1Right", "wait 2");
		Assert.True(first.isDie);
		ControlBack();

		var second = EnemyAt(3);
		float x = hero.transform.position.x;
		Do("click Skill1Right", "wait 1");
		Assert.True(second.isDie);
		// Measured from the x read just before, so the dash covers 4 units wherever the earlier
		// skill left the hero.
		Assert.Equal(x + 4f, hero.transform.position.x, 2);
		ControlBack();

		var lee = (RockLeeAttackControl)AttackScript.Instance;
		Do("click Skill2Side", "wait 1");
		Assert.True(lee.isOnFastState);
		Do("tap right");
		Assert.Equal("FastMove", State());
		Do("wait 6");
		Assert.False(lee.isOnFastState);
		Assert.True(ButtonSkill2Side.Instance.isActive);
		ControlBack();
	}

	[Fact]
	public void KakashiWaterDragonAndSharinganEffect()
	{
		Ready(5);
		var ahead = EnemyAt(4);
		Do("click Skill1Right", "wait 1");
		Assert.True(ahead.isDie);
		ControlBack();

		var left = EnemyAt(-2f);
		var right = EnemyAt(2f);
		Do("click Skill2Side", "wait 1.5");
		Assert.True(left.isDie && right.isDie);
		ControlBack();
	}

	[Fact]
	public void JiraiyaSlowsTimeRasenganAndToad()
	{
		Ready(6);
		var ahead = EnemyAt(3);
		Do("click Skill1Right", "wait 0.25");
		// Precision 3 rounds to three decimals, so 0.1004 still equals 0.1.
		Assert.Equal(0.1f, Time.timeScale, 3);
		Do("wait 1");
		Assert.Equal(1f, Time.timeScale);
		Do("wait 2");
		Assert.True(ahead.isDie);
		Assert.True(ButtonSkill1Right.Instance.isActive);
		ControlBack();

		var next = EnemyAt(4);
		Do("click Skill2Right", "wait 1");
		Assert.True(next.isDie);
		ControlBack();

		var toad = EnemyAt(2);
		Do("click Skill2Side", "wait 1.5");
		Assert.True(toad.isDie);
		ControlBack();

		// A boss met while the seal has slowed time ends the skill and gives the time back.
		Ready(6);
		Do("click Skill1Right", "wait 0.21");
		Assert.Equal(0.1f, Time.timeScale, 3);
		((Boss)EnemyAt(6f, 10)).ProcessWhenMeetBoss();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SasukeCS2FireBarrageAndRay()
	{
		Ready(7);
		var right = EnemyAt(4);
		var left = EnemyAt(-4);
		// Both sides, +4 and -4, must fall; the left tap 0.3 s in comes during the skill, and the
		// extra 0.5 s lets it end before ControlBack.
		Do("click Skill1Right", "wait 0.3", "tap left", "wait 1.5");
		Assert.True(right.isDie && left.isDie);
		Do("wait 0.5");
		ControlBack();

		var ahead = EnemyAt(-3);
		Do("click Skill2Side", "wait 1.2");
		Assert.True(ahead.isDie);
		ControlBack();
	}

	[Fact]
	public void KyubiDefendsDashesAndRasengan()
	{
		var hero = Ready(8);
		var attacker = EnemyAt(1.2f);
		Do("wait 2");
		Assert.True(attacker.isDie);
		// The enemy at 1.2 must be dead and health exactly 3 after its 2 s.
		Assert.Equal(3, HealthBarScript.instance.current_Health);
		Do("wait 1");
		ControlBack();

		var dashed = EnemyAt(3);
		Do("click Skill1Right", "wait 1");
		Assert.True(dashed.isDie);
		Assert.Equal(4f, hero.transform.position.x, 2);
		ControlBack();

		var struck = EnemyAt(2.5f);
		Do("click Skill2Right", "wait 1.2");
		Assert.True(struck.isDie);
		ControlBack();
	}

	[Fact]
	public void ItachiAmaterasuFireBallSharinganAndCrows()
	{
		Ready(9);
		var burnt = EnemyAt(3);
		Do("click Skill1Right", "wait 1");
		Assert.True(burnt.isDie);
		ControlBack();
		// The Amaterasu button is not ready right after its use and is ready within 4 s.
		Assert.False(ButtonSkill1Right.Instance.isActive);
		Do("wait 4");
		Assert.True(ButtonSkill1Right.Instance.isActive);

		var ahead = EnemyAt(3);
		Do("click Skill2Right", "wait 1");
		Assert.True(ahead.isDie);
		ControlBack();

		Do("click Skill2Side", "wait 0.5");
		Assert.Equal(0.5f, Time.timeScale);
		Do("wait 6");
		Assert.Equal(1f, Time.timeScale);
		ControlBack();

		Find<SasukeHealth>().percentAutoDef = 1f;
		EnemyAt(1.2f);
		Do("wait 2");
		// With percentAutoDef at 1 the hit turns into the Defend state with the bird effect shown,
		// and health is 3 afterwards.
		Assert.Equal("Defend", State());
		Assert.True(Find<ItachiCloneScript>().birdEffect.activeSelf);
		Do("wait 1.5");
		Assert.Equal(3, HealthBarScript.instance.current_Health);
		ControlBack();

		// Pressed on the left, Amaterasu burns on the left.
		Ready(9);
		var left = EnemyAt(-3);
		Do("click Skill1Left", "wait 1");
		Assert.True(left.isDie);
	}

	[Fact]
	public void HokageDragonWallSticksAndFireRain()
	{
		Ready(10);
		var ahead = EnemyAt(4);
		Do("click Skill1Right", "wait 1");
		Assert.True(ahead.isDie);
		ControlBack();

		var walled = EnemyAt(2);
		Do("click Skill2Right", "wait 1");
		Assert.True(walled.isDie);
		ControlBack();

		var left = EnemyAt(-2f);
		var right = EnemyAt(2f);
		Do("click Skill2Side", "wait 0.5");
		// No DropFireBal exists yet at 0.5 s; the kills come by 1.5 s.
		Assert.Empty(Engine.FindAll<DropFireBal>());
		Do("wait 1");
		Assert.True(left.isDie && right.isDie);
		ControlBack();

		// Skill3 is refused before its 15 s cooldown is over, and runs after it.
		Do("click Skill3");
		Assert.Equal("Idle", State());
		// The waits since Ready come to 1 + 1 + 0.5 + 1 + 12 = 15.5 s when Skill3 is pressed
		// again.
		Do("wait 12");
		var under = EnemyAt(1);
		Do("click Skill3", "wait 1.5");
		Assert.True(under.isDie);
		ControlBack();
	}

	[Fact]
	public void OrochimaruSwordSnakeAndTwoSnakes()
	{
		Ready(11);
		var ahead = EnemyAt(4);
		Do("click Skill1Right", "wait 0.2");
		// Time is stopped outright 0.2 s in and runs at 1 again by 1 s.
		Assert.Equal(0f, Time.timeScale);
		Do("wait 0.8");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(ahead.isDie);
		ControlBack();

		var bitten = EnemyAt(3);
		Do("click Skill2Right", "wait 1");
		Assert.True(bitten.isDie);
		ControlBack();

		var left = EnemyAt(-2.5f);
		var right = EnemyAt(2.5f);
		Do("click Skill2Side", "wait 1.5");
		Assert.True(left.isDie && right.isDie);
		ControlBack();
	}

	[Fact]
	public void GaaraSandCoffinWaveAndShield()
	{
		Ready(12);
		var coffin = EnemyAt(2);
		Do("click Skill1Right", "wait 1");
		Assert.True(coffin.isDie);
		ControlBack();

		var wave = EnemyAt(4);
		Do("click Skill2Right", "wait 1");
		Assert.True(wave.isDie);
		ControlBack();

		var left = EnemyAt(-2f);
		var right = EnemyAt(2f);
		Do("click Skill2Side", "wait 0.5");
		// The shield makes the hero unhittable while it lasts and gives canGetHit back after.
		Assert.False(Health.Instance.canGetHit);
		Do("wait 1");
		Assert.True(left.isDie && right.isDie);
		Assert.True(Health.Instance.canGetHit);
		ControlBack();
	}

	[Fact]
	public void EveryFinishingSkillKillsTheBoss()
	{
		for (int level = 2; level <= 12; level++)
		{
			// No mana item here: the boss is met with the buttons as the level starts them.
			Level(level);
			var boss = EnemyAt(3.3f, 10);
			Do("wait 1.5");
			// Each arrow's currentDirection, as text, becomes a tap command, answered in the
			// list's order.
			foreach (var arrow in MoveListController.instance.arrows) Do("tap " + arrow.currentDirection);
			Do("wait 3");
			Assert.True(boss.isDie, "level " + level);
			ControlBack();
		}
	}
}
