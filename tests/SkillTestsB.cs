// The skills of the heroes of levels 13..24, each through its buttons against placed enemies.
using UnityEngine;
using Xunit;
using static Harness;

public class SkillTestsB
{
	/// <summary>Puts an enemy dx from the hero, runs the commands and tells whether it died.</summary>
	static bool Kills(float dx, params string[] commands)
	{
		var enemy = EnemyAt(dx);
		Do(commands);
		return enemy.isDie;
	}

	/// <summary>The hero has control again and nothing threw.</summary>
	static void Back()
	{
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
		Assert.False(ButtonSkill1Left.Instance.isActive);
		Do("wait 3");
		Assert.False(((ObitoKamui)Skill1.Instance).amaterasuFire.activeSelf);
		Assert.True(ButtonSkill1Left.Instance.isActive);
		Assert.True(Kills(-5, "click Skill2Left", "wait 1"));
		Assert.True(Kills(-4, "click Skill2Side", "wait 1.5"));
		Back();
	}
}
