// The skills of the heroes of levels 1 and 25..35, used from their buttons: the mana item
// makes every skill button ready, then each skill must strike, stun, slow time, heal, defend or
// buff as its code says and give control back.
using UnityEngine;
using Xunit;
using static Harness;

public class SkillTestsLevels1And25To35
{
	static bool Control => AttackScript.Instance.canAttack && ThrowScript.Instance.canThrow;
	static float Health => HealthBarScript.instance.current_Health;

	/// <summary>Places an enemy, runs the commands, and checks it died and control came back.</summary>
	static void Kills(float dx, params string[] commands)
	{
		var enemy = EnemyAt(dx);
		Do(commands);
		Assert.True(enemy.isDie);
		Assert.True(Control);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void NarutoStrikesThrowsAndDefends()
	{
		Level(1);
		Do("click ManaItem");
		// NarutoHealth turns a hit into the Kyubi defence while its button is ready, and restarts
		// the button's cooldown: the next hit costs health.
		Kills(1.6f, "wait 3");
		Assert.Equal(HealthBarScript.instance.max_Health, Health);
		Kills(1.6f, "wait 2", "tap right", "wait 0.5");
		Assert.Equal(HealthBarScript.instance.max_Health - 1, Health);
		Kills(4, "click Skill1Right", "wait 1.2");
		Kills(-5, "click Skill2Left", "wait 1.2");
		Assert.Single(Engine.FindAll<CloneObjectHealth>());
		// The smoke lands; the clone takes an enemy's blows and its explosion kills him.
		Kills(-5.2f, "wait 7");
		Assert.Equal(HealthBarScript.instance.max_Health - 1, Health);
		Do("wait 15");
		var left = EnemyAt(-2);
		Kills(2, "click Skill2Side", "wait 1.5");
		Assert.True(left.isDie);
	}

	[Fact]
	public void MadaraRidukoStrikesAndAutoDefends()
	{
		Level(25);
		Do("click ManaItem");
		Kills(3, "click Skill1Right", "wait 1.5");
		Kills(-3, "click Skill2Left", "wait 1");
		var left = EnemyAt(-3);
		Kills(3, "click Skill2Side", "wait 1.5");
		Assert.True(left.isDie);
		// The first hit moves the auto-defence object; the next one, while it rests, costs health.
		float full = Health;
		EnemyAt(1.6f);
		Do("wait 2");
		Assert.Equal(full, Health);
		Assert.False(Find<MadaraAutoDefObject>().canDef);
		Do("wait 2");
		Assert.Equal(full - 1, Health);
	}

	[Fact]
	public void KuramaNarutoStrikesAndSlowsTime()
	{
		Level(26);
		Do("click ManaItem");
		Kills(5, "click Skill1Right", "wait 1.2");
		Kills(3, "click Skill2Right", "wait 1.5");
		var left = EnemyAt(-2);
		var right = EnemyAt(2);
		Do("click Skill2Side", "wait 0.3");
		Assert.Equal(0.5f, Time.timeScale);
		Do("wait 2");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(left.isDie && right.isDie && Control);
	}

	[Fact]
	public void ChojiDashesPressesAndSmashesBothSides()
	{
		var hero = Level(27);
		Do("click ManaItem");
		Kills(3, "click Skill1Right", "wait 1.2");
		Assert.Equal(4f, hero.transform.position.x, 2);
		Kills(2, "click Skill2Right", "wait 1.2");
		var left = EnemyAt(-2.5f);
		var right = EnemyAt(2.5f);
		Do("click Skill2Side", "wait 0.5");
		Assert.True(left.isDie && right.isDie);
		Assert.NotEmpty(Engine.FindAll<ChojiGroundEffect>());
		Do("wait 1");
		Assert.True(Control);
	}

	[Fact]
	public void KakuzuThrowsBlastsAndRays()
	{
		Level(28);
		Do("click ManaItem");
		Kills(4, "click Skill1Right", "wait 1");
		Kills(-4, "click Skill2Left", "wait 1.2");
		Kills(-4, "click Skill2Side", "wait 1");
	}

	[Fact]
	public void TsunadeStrikesHealsAndSummonsKatsuyu()
	{
		Level(29);
		Do("click ManaItem");
		float full = Health;
		EnemyAt(1.6f);
		Do("wait 2");
		Assert.Equal(full - 1, Health);
		Do("wait 1.5");
		Kills(-3, "click Skill1Left", "wait 1");
		Do("click Skill2Right", "wait 1");
		Assert.Equal(full, Health);
		Assert.True(Control);
		var left = EnemyAt(-3);
		Kills(3, "click Skill2Side", "wait 1.5");
		Assert.True(left.isDie);
	}

	[Fact]
	public void TayuyaSummonsFlyingStandingAndAround()
	{
		Level(31);
		Do("click ManaItem");
		Kills(4, "click Skill1Right", "wait 1");
		Kills(2, "click Skill2Right", "wait 1");
		var left = EnemyAt(-3);
		Kills(3, "click Skill2Side", "wait 1.2");
		Assert.True(left.isDie);
	}

	[Fact]
	public void ShikamaruHoldsWithTheShadowThenStrikes()
	{
		Level(33);
		Do("click ManaItem");
		var held = EnemyAt(4);
		Do("click Skill1Right", "wait 0.6");
		float size = Find<LongShadow>().currentSize;
		float x = held.transform.position.x;
		Do("wait 0.3");
		Assert.Equal(x, held.transform.position.x);
		Assert.False(held.isDie);
		Do("wait 1");
		Assert.True(held.isDie && Control);
		// The shadow kunai kills in flight; its Hide, after it lies and explodes, resumes the buttons.
		Kills(2.5f, "click Skill2Right", "wait 1");
		Assert.False(ButtonSkill2Right.Instance.isActive);
		Do("wait 2.5");
		Assert.True(ButtonSkill2Right.Instance.isActive);

		// At 30 frames a second the shadow is as long after the same time.
		Level(33);
		Do("click ManaItem", "click Skill1Right");
		for (int i = 0; i < 18; i++) Engine.Step(1f / 30);
		Assert.Equal(size, Find<LongShadow>().currentSize, 0.25f);
	}

	[Fact]
	public void ShisuiBurnsThenHoldsAndKillsWithTheSharingan()
	{
		Level(34);
		Do("click ManaItem");
		Kills(3, "click Skill1Right", "wait 1");
		var held = EnemyAt(4);
		Do("click Skill2Side", "wait 0.5");
		float x = held.transform.position.x;
		Do("wait 0.2");
		Assert.Equal(x, held.transform.position.x);
		Assert.False(held.isDie);
		Do("wait 0.5");
		Assert.True(held.isDie && Control);
	}

	[Fact]
	public void RinneganBuffsSpeedUntilTheCounterEnds()
	{
		Level(35);
		var attack = Assert.IsType<RockLeeAttackControl>(AttackScript.Instance);
		Do("click ManaItem", "click Skill2Side", "wait 0.7");
		Assert.True(attack.isOnFastState && Control);
		Assert.Equal(5f, attack.moveScript.distanceMove);
		Assert.Equal("4", Text("RinneganTime"));
		Do("tap right");
		Assert.Equal("FastMove", attack.GetComponent<Animator>().CurrentState);
		Assert.False(ButtonSkill2Side.Instance.isActive);
		// A boss hides the controls; the counter on the screen still ends the buff.
		Do("wait 0.5");
		EnemyAt(6f, 10);
		Do("wait 5");
		Assert.True(Shown("MoveList"));
		Assert.False(attack.isOnFastState);
		Assert.Equal(1.2f, attack.moveScript.distanceMove);
		Assert.True(ButtonSkill2Side.Instance.isActive);
	}
}
