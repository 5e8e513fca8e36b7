/*
 * Drives level scenes through the Harness and checks the results in saved prefs, label text,
 * animator states and shown panels. Each test starts a level, usually with the spawner off so it
 * can place its own enemies with EnemyAt, then sends taps, clicks, key presses and waits as shell
 * commands. Every Start or Level call resets the engine and seeds Random with 7, so each run
 * begins from a fresh scene. AdmobManager's private fields are read and set by reflection, to see
 * which banner and interstitial objects exist and to make an interstitial due. Dispose runs after
 * every test and fails it if any script threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Harness;

public class LevelTests : IDisposable
{
	// No script may throw on the way.
	public void Dispose() => Assert.Empty(Engine.Exceptions);

	/// <summary>
	/// Reads a non-public instance field by name. GetField returns null for a name that does not
	/// exist, so GetValue then throws a NullReferenceException rather than failing an assertion.
	/// </summary>
	static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	/// <summary>
	/// A field that holds null casts to a null BannerView, and the check after RemoveAds at the end
	/// of the ad test relies on that.
	/// </summary>
	static BannerView Banner() => (BannerView)Field(AdmobManager.Instance, "bannerView");
	/// <summary>
	/// Returned as object because the tests only compare which instance the field holds before and
	/// after a game over or a quit.
	/// </summary>
	static object Interstitial() => Field(AdmobManager.Instance, "interstitial");
	// The interstitial is due: the last one was shown more than 30 s ago (AdmobManager reads DateTime.UtcNow).
	static void AdDue() => typeof(AdmobManager).GetField("lastTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(AdmobManager.Instance, DateTime.UtcNow.AddSeconds(-31));
	/// <summary>
	/// The animator's current state name; the tests below compare it with "Idle", "Skill1", "Throw"
	/// and "Attack".
	/// </summary>
	static string State(Component c) => c.GetComponent<Animator>().CurrentState;

	/// <summary>Kills an enemy placed dx from the hero, its drop forced to coins.</summary>
	static AbstractEnemy Killed(float dx = 6f)
	{
		var enemy = EnemyAt(dx);
		// With percentLife and percentKunai at 0 and percentCoin at 1, every kill credits coins
		// only, and the coin totals in the tests below count on that.
		var drop = enemy.GetComponent<DropItem>();
		(drop.percentLife, drop.percentKunai, drop.percentCoin) = (0, 0, 1);
		// Gives the new enemy 0.02 s of frames before Dying is called on it;
		// DropsAreCreditedAtOnce waits the same way.
		Do("wait 0.02");
		enemy.Dying();
		return enemy;
	}

	/// <summary>Taps each arrow of the boss fight the way it points (or the first one wrong).</summary>
	internal static void TapArrows(bool right = true)
	{
		// Taps the arrows in list order. When right is false, the first tap goes against its arrow
		// and the method returns after it, so only one arrow is ever tapped wrong.
		foreach (var arrow in MoveListController.instance.arrows)
		{
			// Only the string "right" counts as right; any other direction is treated as left.
			bool toRight = arrow.currentDirection == "right";
			Do("tap " + (toRight == right ? "right" : "left"));
			if (!right) return;
		}
	}

	[Fact]
	public void AdsBannerOutsidePlayAndInterstitialAtMostEveryThirtySeconds()
	{
		// Start(1) leaves the spawner running. The banner is hidden in play, shown while paused
		// with Escape, hidden again on Resume, and shown after a game over.
		Start(1);
		Assert.False(Banner().IsVisible);
		Do("key Escape");
		Assert.True(Banner().IsVisible);
		Do("click Resume");
		Assert.False(Banner().IsVisible);

		// game and ad keep the instances from before the reload, so Same and NotSame show whether
		// the level reloaded and whether the interstitial object was replaced.
		var game = GameManagerTest.instance;
		var ad = Interstitial();
		AdDue();
		game.StartGameOver();
		Assert.True(Banner().IsVisible);
		// 0.02 s after the RePlay click the level has not reloaded yet; 0.05 s later it has, and
		// because the ad was due, the interstitial object has been replaced.
		Do("wait 0.02", "click RePlay");
		Assert.Same(game, GameManagerTest.instance);
		Do("wait 0.05");
		Assert.NotSame(game, GameManagerTest.instance);
		Assert.NotSame(ad, Interstitial());

		// Not due again: the level reloads without an ad.
		game = GameManagerTest.instance;
		ad = Interstitial();
		game.StartGameOver();
		Do("wait 0.02", "click RePlay", "wait 0.05");
		Assert.NotSame(game, GameManagerTest.instance);
		Assert.Same(ad, Interstitial());

		// Once the ad is due again, quitting to the menu (scene 0) also replaces the interstitial.
		AdDue();
		Do("key Escape", "click Quit", "wait 0.05");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotSame(ad, Interstitial());

		// RemoveAds is kept in the save, so a restart on that save creates no banner at all, and
		// Quit still goes to the menu.
		DataScript.Instance.RemoveAds();
		Start(1, keepSave: true);
		Assert.Null(Banner());
		Do("key Escape", "click Quit", "wait 0.05");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TapStrikesAnEnemyInReachOrShowsTheMiss()
	{
		var hero = Level(1);
		// The first tap right after the start leaves the hero Idle. After 0.4 s the same tap
		// strikes the enemy 3 units away, kills it and makes the score 1.
		var enemy = EnemyAt(3f);
		Do("tap right");
		Assert.Equal("Idle", State(hero.transform));
		Do("wait 0.4", "tap right", "wait 0.3");
		Assert.True(enemy.isDie);
		Assert.Equal("1", Text("Score"));

		// A tap with no enemy in reach moves the hero 2 units that way (checked to 3 decimals),
		// shows MissEffect and turns him left. It also blocks attacks: still blocked 0.45 s after
		// the tap, allowed again 0.6 s later.
		float x = hero.transform.position.x;
		Do("wait 0.3", "tap left", "wait 0.45");
		Assert.Equal(x - 2f, hero.transform.position.x, 3);
		Assert.True(hero.transform.Find("MissEffect").gameObject.activeSelf);
		Assert.Equal("left", hero.GetComponent<DirectionControl>().currentDirection);
		Assert.False(AttackScript.Instance.canAttack);
		Do("wait 0.6");
		Assert.True(AttackScript.Instance.canAttack);

		// Taps are ignored while the game is paused and while isFightingWithBoss is set.
		Do("key Escape", "tap right");
		Assert.Equal("Idle", State(hero.transform));
		Do("click Resume");
		AttackScript.Instance.isFightingWithBoss = true;
		Do("tap right");
		Assert.Equal("Idle", State(hero.transform));
	}

	[Fact]
	public void KunaiIsRefusedWithoutKunaiAndHitsTheFirstEnemy()
	{
		var hero = Level(1);
		// Right after the start the kunai button leaves the hero Idle; 2 s later a throw works.
		Do("click KunaiRight");
		Assert.Equal("Idle", State(hero.transform));
		Do("wait 2");
		// Of two enemies at 4 and 5 units, only the nearer one dies. One kunai is spent, 10 to 9,
		// both in the save and on the Kunai label.
		var first = EnemyAt(4f);
		var second = EnemyAt(5f);
		Do("click KunaiRight", "wait 0.3");
		Assert.Equal(9, Pref("kunai"));
		Assert.True(first.isDie);
		Assert.False(second.isDie);
		Assert.Equal("9", Text("Kunai"));

		// With 0 kunai, the throw does not start even after the 2.1 s wait, and the count stays at
		// 0.
		DataScript.Instance.SetKunai(0);
		Do("wait 2.1", "click KunaiLeft");
		Assert.NotEqual("Throw", State(hero.transform));
		Assert.Equal(0, Pref("kunai"));
	}

	[Fact]
	public void BeingHitCostsOneHealthThenSafetyThenGameOver()
	{
		var hero = Level(1);
		// Two enemies, one 2 units on each side of the hero, both reach him and strike.
		EnemyAt(2f);
		EnemyAt(-2f);
		// Both strike in the same frame: the second falls in the 1.5 s safety.
		Do("wait 1.6");
		// Only one health is lost, 3 to 2, and canGetHit stays false for the length of the safety.
		Assert.Equal("2/3", Text("Health"));
		Assert.False(Health.Instance.canGetHit);
		// While the safety lasts the sprite renderer blinks, so its enabled flag differs between
		// two reads taken 0.1 s apart.
		var look = hero.GetComponent<SpriteRenderer>();
		bool shown = look.enabled;
		Do("wait 0.1");
		Assert.NotEqual(shown, look.enabled);
		// 2.4 s later the safety is over and the next strike costs another health. 2.45 s after
		// that the hero is dead, and the game-over panel appears only a further second later.
		Do("wait 2.4");
		Assert.Equal("1/3", Text("Health"));
		Do("wait 2.45");
		Assert.True(Health.Instance.isDie);
		Assert.False(Shown("GameOverPanel"));
		Do("wait 1");
		Assert.True(Shown("GameOverPanel"));
	}

	[Fact]
	public void DropsAreCreditedAtOnce()
	{
		Level(1);
		// Each roll sets the life, kunai, coin and mana chances. The first chance set to 1 is the
		// one credited, so the four rolls give one health item, one kunai drop (+2), one coin drop
		// (+10) and one mana item.
		float[][] rolls = { new[] { 1f, 1, 1, 1 }, new[] { 0f, 1, 1, 1 }, new[] { 0f, 0, 1, 1 }, new[] { 0f, 0, 0, 1 } };
		foreach (var roll in rolls)
		{
			var enemy = EnemyAt(6f);
			var drop = enemy.GetComponent<DropItem>();
			(drop.percentLife, drop.percentKunai, drop.percentCoin, drop.percentMana) = (roll[0], roll[1], roll[2], roll[3]);
			Do("wait 0.02");
			enemy.Dying();
		}
		Assert.Equal(2, Pref("itemHealth"));
		Assert.Equal(12, Pref("kunai"));
		Assert.Equal(2, Pref("itemMana"));
		Assert.Equal("+10", Text("CoinDrop"));
		// The "+10" shows at once, but the Coin label reads 10 only after a frame step.
		Do("wait 0.02");
		Assert.Equal("10", Text("Coin"));

		// Once double coin is bought, a coin drop counts twice: the 10 already held plus 2 × 10
		// gives the 30 checked below.
		DataScript.Instance.BuyDoubleCoin();
		Killed();
		Do("wait 0.02");
		Assert.Equal("30", Text("Coin"));
	}

	[Fact]
	public void HealthItemHealsWhenHurtAndManaItemReadiesTheSkills()
	{
		Level(1);
		// At full health, clicking HealthItem uses nothing and the count stays 1.
		Do("click HealthItem");
		Assert.Equal(1, Pref("itemHealth"));
		// After Health.Instance.Dying, the item is used and health shows 3/3 again.
		Health.Instance.Dying("right");
		Do("click HealthItem", "wait 0.02");
		Assert.Equal("3/3", Text("Health"));
		Assert.Equal(0, Pref("itemHealth"));
		Assert.Equal("0", Text("HealthItems"));
		// Six collections starting from 0 leave the count at 5, so health items stop at 5.
		for (int i = 0; i < 6; i++) Health.Instance.CollectHealthItem();
		Assert.Equal(5, Pref("itemHealth"));

		// The skills are not ready at the start. One ManaItem makes all three tested skill buttons
		// usable and spends the only mana item.
		Assert.False(Find<ButtonSkill1Left>().CanUseSkill());
		Do("click ManaItem");
		Assert.Equal(0, Pref("itemMana"));
		Assert.True(Find<ButtonSkill1Left>().CanUseSkill());
		Assert.True(Find<ButtonSkill2Right>().CanUseSkill());
		Assert.True(Find<ButtonSkill2Side>().CanUseSkill());
		// With no mana items left, another click keeps the label at 0.
		Do("wait 0.1", "click ManaItem");
		Assert.Equal("0", Text("ManaItems"));
	}

	[Fact]
	public void SkillButtonCoolsDownThenRunsOneSkillAtATime()
	{
		var hero = Level(1);
		var button = Find<ButtonSkill1Right>();
		// After 5 s the cooldown fill is about half (0.45 to 0.55) and a click does nothing. The
		// skill is ready by 10.1 s.
		Do("wait 5");
		Assert.InRange(button.foreGround.fillAmount, 0.45f, 0.55f);
		Do("click Skill1Right");
		Assert.Equal("Idle", State(hero.transform));
		Do("wait 5.1", "click Skill1Right");
		Assert.Equal("Skill1", State(hero.transform));
		// Using the skill sets the fill back to 1.
		Assert.Equal(1f, button.foreGround.fillAmount);
		// While Skill1 runs, a mana item, another skill, a kunai and a tap all leave it running.
		// No kunai is spent, and Skill2Left stays usable because the mana item readied it.
		Do("click ManaItem", "click Skill2Left", "click KunaiLeft", "tap left");
		Assert.Equal("Skill1", State(hero.transform));
		Assert.Equal(10, Pref("kunai"));
		Assert.True(Find<ButtonSkill2Left>().CanUseSkill());
		// Attacking and throwing are allowed again 1 s into the skill. By 1.3 s the hero is Idle
		// and the button is active again.
		Do("wait 1");
		Assert.True(AttackScript.Instance.canAttack);
		Assert.True(ThrowScript.Instance.canThrow);
		Do("wait 0.3");
		Assert.Equal("Idle", State(hero.transform));
		Assert.True(button.isActive);
	}

	[Fact]
	public void EachLevelsBossDiesToTheFinishingSkillOrStrikesTheHero()
	{
		// Levels 3..6 hold Kidomaru, Sakon, the shark boss and Deidara: each is won, then lost (the
		// shark by time-out, the others by a wrong tap); then the next wave comes.
		foreach (bool won in new[] { true, false })
			for (int level = 3; level <= 6; level++)
			{
				Level(level);
				// The kind-10 enemy is each level's boss. 2.5 s after it is placed, the fight is
				// on: MoveList and BossCounter are shown and ControlPanel is hidden.
				var boss = EnemyAt(6f, 10);
				Do("wait 2.5");
				Assert.True(Shown("MoveList") && Shown("BossCounter") && !Shown("ControlPanel"), "level " + level);
				// A won fight taps every arrow the right way. A lost fight taps one arrow wrong,
				// except on level 5, where a 3.5 s wait lets the counter run out.
				if (won) TapArrows(); else if (level == 5) Do("wait 3.5"); else TapArrows(false);
				Assert.False(Shown("BossCounter"));
				Do("wait 2.5");
				// A lost fight costs one health (3/3 to 2/3) and the boss lives. Either way the
				// controls come back, the fight flag clears and the spawner moves to level 2.
				Assert.Equal(won, boss.isDie);
				Assert.Equal(won ? "3/3" : "2/3", Text("Health"));
				Assert.False(Shown("MoveList"));
				Assert.True(Shown("ControlPanel"));
				Assert.False(AttackScript.Instance.isFightingWithBoss);
				Assert.Equal(2, Spawner.instance.currentLevel);
				// No clones named SakonLeft, SakonRight or Gate may remain after the fight.
				Assert.Equal(0, Count("SakonLeft(Clone)") + Count("SakonRight(Clone)") + Count("Gate(Clone)"));
			}

		// A counter whose speeds list is left empty still counts the fight down (Dispose: nothing throws).
		Level(1);
		MoveListHolder.instance.controller.GetComponent<MoveListController>().bossCounter.GetComponent<BossCounter>().speeds = new float[0];
		EnemyAt(6f, 10);
		Do("wait 2.5");
		Assert.True(Shown("BossCounter"));
	}

	[Fact]
	public void EscapePausesAndResumeContinues()
	{
		Level(1);
		// Pausing sets the time scale to 0 and the state to Paused; Resume sets them back to 1 and
		// Game.
		Do("key Escape");
		Assert.True(Shown("PausePanel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(GameState.Paused, GameManager.Instance().gameState);
		Do("click Resume");
		Assert.False(Shown("PausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GameState.Game, GameManager.Instance().gameState);
	}

	[Fact]
	public void GameOverShowsScoresStopsTheFightAndQuitSavesTheDoubledCoins()
	{
		Start(1);
		// highScore is set to 5 before two kills, so the score of 2 does not beat it and the panel
		// shows 5.
		PlayerPrefs.SetInt("highScore", 5);
		Killed();
		Killed();
		// An enemy still alive at game over is disabled, and so is the spawner.
		var enemy = EnemyAt(8f);
		GameManagerTest.instance.StartGameOver();
		Do("wait 0.05");
		Assert.True(Shown("GameOverPanel"));
		Assert.False(Shown("ControlPanel"));
		Assert.Equal("2", Text("GameOverScore"));
		Assert.Equal("5", Text("GameOverHighScore"));
		Assert.False(enemy.enabled);
		Assert.False(Spawner.instance.enabled);
		// The reward video doubles the coins of the run: 2 kills × 10 = 20 becomes 40, and Quit
		// adds them to the saved 5000.
		Do("click RewardVideo");
		Assert.True(Shown("RewardPanel"));
		Do("click Yes", "wait 0.05");
		Assert.Equal(40, GameManagerTest.instance.currentCoin);
		Do("click Quit", "wait 0.05");
		Assert.Equal(5040, Pref("coin"));
		Assert.Equal(0, Application.loadedLevel);

		// Start(1) without keepSave uses a new save, so 3 kills become the high score.
		// StartGameOver saves the 3 at once.
		Start(1);
		for (int i = 0; i < 3; i++) Killed();
		GameManagerTest.instance.StartGameOver();
		Assert.Equal("3", Text("GameOverHighScore"));
		Assert.Equal(3, Pref("highScore"));
		var game = GameManagerTest.instance;
		// RePlay reloads scene 1 with a new game manager, and the score is back at 0.
		Do("click RePlay", "wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(game, GameManagerTest.instance);
		Assert.Equal("0", Text("Score"));
	}

	[Fact]
	public void BackgroundFollowsTheHeroAndTheCameraKeepsHeightAndRotation()
	{
		var hero = Level(1);
		var tiles = Find<GeneratorBackgroundScript>().currentBackgrounds;
		// With the hero at x 3 there are two tiles, and the rightmost sits at BackgroundWidth.
		hero.transform.position = new Vector3(3f, 0, 0);
		Do("wait 0.05");
		Assert.Equal(2, tiles.Count);
		Assert.Equal(LevelScene.BackgroundWidth, tiles.Max(t => t.transform.position.x), 3);
		// After the hero moves to x -13, every tile lies within one width (plus 1%) of him, and at
		// least one lies to his left.
		hero.transform.position = new Vector3(-13f, 0.8f, 0);
		Do("wait 0.1");
		Assert.True(tiles.All(t => Math.Abs(t.transform.position.x + 13f) <= LevelScene.BackgroundWidth * 1.01f));
		Assert.Contains(tiles, t => t.transform.position.x < -13f);

		var camera = Camera.main.transform;
		// A tap left turns the hero to y 180. The camera keeps the identity rotation and a height
		// of 1, and follows his x.
		Do("wait 0.5", "tap left", "wait 0.1");
		Assert.Equal(180, (int)hero.transform.rotation.eulerAngles.y);
		Assert.Equal(Quaternion.identity, camera.rotation);
		Assert.Equal(1f, camera.position.y, 3);
		Assert.Equal(hero.transform.position.x, camera.position.x, 3);

		// The miss effect keeps its rotation (FixRotation).
		var fixedChild = hero.GetComponent<AttackScript>().missAnimation;
		// The MissEffect from that miss tap is active. A 30° rotation put on it is undone in the
		// next frame.
		Do("wait 0.35");
		Assert.True(fixedChild.activeSelf);
		fixedChild.transform.Rotate(0, 0, 30);
		Do("wait 0.02");
		Assert.Equal(Quaternion.identity, fixedChild.transform.localRotation);
	}

	/// <summary>
	/// Counts transforms with that name in the scene, such as clones left behind after a boss
	/// fight.
	/// </summary>
	static int Count(string name) => Engine.FindAll<Transform>().Count(t => t.name == name);

	[Fact]
	public void WavesComeFromBothSidesAndAClearedWaveStartsTheNext()
	{
		Start(1);
		var hero = GameObject.FindGameObjectWithTag("Player").transform;
		var seen = new HashSet<AbstractEnemy>();
		var sizes = new int[3];
		int left = 0;
		// Steps in 0.5 s, at most 40 times (20 s), until the spawner reaches level 3. Each newly
		// seen living enemy is counted under the current level, checked to be a Ninja facing the
		// hero, and killed at once.
		for (int i = 0; i < 40 && Spawner.instance.currentLevel < 3; i++)
		{
			Do("wait 0.5");
			foreach (var e in Engine.FindAll<AbstractEnemy>().Where(e => !e.isDie && seen.Add(e)))
			{
				Assert.Equal("Ninja(Clone)", e.name);
				sizes[Spawner.instance.currentLevel]++;
				bool onLeft = e.transform.position.x < hero.position.x;
				if (onLeft) left++;
				Assert.Equal(onLeft ? "right" : "left", e.GetDirection());
				e.Dying();
			}
		}
		// That gives 4 enemies on level 1 and 5 on level 2, none on level 0, so 9 kills, which is
		// the score. At least one and at most 8 came from the left.
		Assert.Equal(new[] { 0, 4, 5 }, sizes);
		Assert.InRange(left, 1, 8);
		Assert.Equal("9", Text("Score"));
	}

	[Fact]
	public void WaveSizesAndKindsFollowTheLevelAndTheMode()
	{
		Start(1);
		// Sizes builds 60 waves for a level and keeps the distinct sizes in order. Kinds draws n
		// kinds from one WaveInfo, so a quota held per wave shows in its draws.
		int[] Sizes(int level) => Enumerable.Range(0, 60).Select(_ => new WaveInfo(level).GetNumEnemyInWave()).Distinct().OrderBy(n => n).ToArray();
		int[] Kinds(int level, int n = 60)
		{
			var wave = new WaveInfo(level);
			return Enumerable.Range(0, n).Select(_ => wave.GetRandomTypeEnemyInLevel()).ToArray();
		}
		// For example, level 25 draws waves of 9, 10 or 11 enemies, and level 5 draws waves of
		// none.
		var sizes = new Dictionary<int, int[]>
		{
			[1] = new[] { 4 }, [5] = new[] { 0 }, [16] = new[] { 1 }, [21] = new[] { 7 }, [13] = new[] { 6, 7 }, [24] = new[] { 1 },
			[30] = new[] { 1 }, [45] = new[] { 8, 9 }, [25] = new[] { 9, 10, 11 }, [31] = new[] { 12, 13 },
		};
		foreach (var s in sizes) Assert.Equal(s.Value, Sizes(s.Key));
		// Several kinds listed for one level, as for level 6 or 23, mean that level draws a mix.
		var kinds = new Dictionary<int, int[]>
		{
			[3] = new[] { 1 }, [4] = new[] { 2 }, [6] = new[] { 1, 2, 5 }, [9] = new[] { 3 }, [10] = new[] { 8 }, [14] = new[] { 4 },
			[15] = new[] { 6 }, [16] = new[] { 10 }, [17] = new[] { 5 }, [18] = new[] { 9 }, [22] = new[] { 10 }, [23] = new[] { 1, 2 },
			[28] = new[] { 9 }, [70] = new[] { 8 },
		};
		foreach (var k in kinds) Assert.Equal(k.Value, Kinds(k.Key).Distinct().OrderBy(n => n).ToArray());
		// Quotas: level 11 one kind 3 in six, level 12 two, level 21 three in seven.
		Assert.Equal(1, Kinds(11, 6).Count(k => k == 3));
		Assert.Equal(2, Kinds(12, 6).Count(k => k == 3));
		Assert.Equal(3, Kinds(21, 7).Count(k => k == 3));
		// Calling NextLevel on another WaveInfo does not change what a new WaveInfo(12) draws:
		// still two of kind 3 in six.
		var wave = new WaveInfo(11);
		wave.GetRandomTypeEnemyInLevel();
		wave.NextLevel();
		Assert.Equal(2, Kinds(12, 6).Count(k => k == 3));

		// Random mode changes the sizes, for example level 1 from 4 to 5, 6 or 7.
		DataScript.Instance.TurnOnRandomMode();
		sizes = new Dictionary<int, int[]>
		{
			[1] = new[] { 5, 6, 7 }, [8] = new[] { 1 }, [16] = new[] { 1 }, [12] = new[] { 7, 8, 9 }, [21] = new[] { 9, 10, 11 }, [30] = new[] { 12, 13 },
		};
		foreach (var s in sizes) Assert.Equal(s.Value, Sizes(s.Key));
	}

	[Fact]
	public void EnemiesApproachStopAttackArePulledBackAndWrap()
	{
		var hero = Level(1).transform;
		var walker = EnemyAt(5f);
		// Kind 8 is cast to Enemy so its health can be read. The enemy at -11.3 is turned to face
		// away, and after 0.5 s it is past x 10.
		var strong = (Enemy)EnemyAt(-2.2f, 8);
		var runaway = EnemyAt(-11.3f);
		runaway.transform.rotation = Quaternion.identity;
		Do("wait 0.5");
		Assert.True(runaway.transform.position.x > 10f);
		// A tap left strikes the kind-8 enemy: its health drops to 2, it stays alive, and it is
		// pushed more than 2.5 units left of the hero.
		Do("tap left", "wait 0.3");
		Assert.Equal(2, strong.health);
		Assert.False(strong.isDie);
		Assert.True(strong.transform.position.x < hero.position.x - 2.5f);
		// The walker that started at 5 stops 1.4 to 1.55 units in front of the hero, then strikes:
		// health is 2/3, and the score stays 0.
		Do("wait 1.2");
		Assert.InRange(walker.transform.position.x - hero.position.x, 1.4f, 1.55f);
		Do("wait 0.4");
		Assert.Equal("2/3", Text("Health"));
		Assert.Equal("0", Text("Score"));

		// One struck in its attack is pulled back (or teleports), then comes back and attacks again.
		foreach (int kind in new[] { 8, 5 })
		{
			// Kinds 8 and 5 placed at 1.6 are attacking after 1.2 s. Struck then, each is moved
			// off, comes back and strikes once within 4 s.
			Level(1);
			var fighter = EnemyAt(1.6f, kind);
			Do("wait 1.2");
			Assert.Equal("Attack", State(fighter));
			Do("tap right", "wait 4");
			Assert.Equal("2/3", Text("Health"));
		}

		// A strong stopping ninja struck during its stop walks on after its pull-back and strikes.
		Level(1);
		// A kind-9 enemy is set to stop, and the loop waits up to 1 s for its moveSpeed to reach
		// 0.
		var stopper = (StopableEnemy)EnemyAt(3.5f, 9);
		stopper.isStopable = true;
		stopper.attackLength = 2.5f;
		for (int i = 0; i < 20 && stopper.moveSpeed > 0; i++) Do("wait 0.05");
		Assert.Equal(0f, stopper.moveSpeed);
		// Struck while stopped, it drops to 1 health and still hits the hero within 5 s.
		Do("tap right", "wait 5");
		Assert.Equal(1, stopper.health);
		Assert.Equal("2/3", Text("Health"));
	}

	[Fact]
	public void EveryEnemyKindReachesAndHurtsTheHero()
	{
		// Each kind placed 6 units to the right must cost health within 5 s; the message names the
		// kind that failed.
		foreach (int kind in new[] { 2, 3, 4, 5, 6, 9 })
		{
			Level(1);
			EnemyAt(6f, kind);
			Do("wait 5");
			Assert.True(HealthBarScript.instance.current_Health < 3, "kind " + kind);
		}
	}
}
