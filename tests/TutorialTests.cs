/*
 * Two tests drive the tutorial scene from its first enemy through the boss arrows to its closing
 * prompt, checking the TutorialText shown at each stage; Dispose, run by xUnit after each test,
 * fails it if the engine recorded any exception.
 */
using System;
using UnityEngine;
using Xunit;
using static Harness;

public class TutorialTests : IDisposable
{
	public void Dispose() => Assert.Empty(Engine.Exceptions);

	[Fact]
	public void TutorialLeadsFromTheEnemyToTheBossAndBackToTheMenu()
	{
		Start(MenuScene.TutorialLevel);
		Assert.Equal("Tap the side the enemy comes from to attack it!", Text("TutorialText"));
		var enemy = TutorialControler.instance.enemy;
		Do("wait 4");
		// The enemy stops at x 1.5, to one decimal, and is still there a second later, waiting for
		// the tap.
		Assert.Equal(1.5f, enemy.transform.position.x, 1);
		Do("wait 1");
		Assert.Equal(1.5f, enemy.transform.position.x, 1);
		Do("tap right", "wait 0.1");
		Assert.Equal("Tap left or right as the arrows show before the time runs out!", Text("TutorialText"));
		Do("wait 3");
		Assert.True(Shown("MoveList"));
		LevelTests.TapArrows();
		Do("wait 0.6");
		Assert.Equal("Awesome!", Text("TutorialText"));
		Do("wait 1");
		Assert.Equal("Well done! You are ready to fight.", Text("TutorialText"));
		Do("wait 2");
		// Scene 0 is loaded 2 s after the closing prompt.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AMissedBossSaysOopsAndTheTutorialMovesOn()
	{
		Start(MenuScene.TutorialLevel);
		Do("wait 4", "tap right", "wait 3.1");
		LevelTests.TapArrows(false);
		Assert.Equal("Oops!", Text("TutorialText"));
		Do("wait 2.5");
		Assert.Equal("Well done! You are ready to fight.", Text("TutorialText"));
	}
}
