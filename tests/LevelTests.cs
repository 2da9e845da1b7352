/*
 * Drives the level through Program.Command and checks the scene, the static counters and the
 * printed lines it leaves behind. The constructor resets the statics that Build does not clear,
 * sends Console output to a StringWriter and rebuilds the scene, so each test starts fresh.
 * Parallel runs are turned off because all of this state is static and shared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the level as the example does and plays it through typed commands.
// Fire is at 1150 100, RL at 50 200, gun at 50 80, pause at 50 680; in the pause dialog Resume is
// at 600 470, Restart at 600 340, Menu at 550 210; in Game Over Restart is at 600 410, Menu at 550 260.
public class LevelTests
{
	StringWriter output = new StringWriter();
	PlayerRotation player;

	public LevelTests()
	{
		// Engine.Reset leaves these statics alone, and the tests change them, so each test sets
		// them back.
		HeliInstantiate.shoot3 = 3;
		HeliInstantiate.isNextBox = false;
		PlayerRotation.heliPower = 25;
		Console.SetOut(output);
		Program.Build();
		player = Program.player;
	}

	string Run(params string[] lines)
	{
		// Clearing the writer first makes each Run return only the lines its own commands printed.
		output.GetStringBuilder().Clear();
		foreach(string line in lines)
			Program.Command(line);
		return output.ToString();
	}

	string Shoot(string tag, int times)
	{
		// Each shot is a click on Fire followed by a 0.2 s wait, six frames, which the firing test
		// shows is enough for the gun to fire again.
		return Run(new[] { "aim " + tag }.Concat(Enumerable.Repeat(new[] { "click 1150 100", "wait 0.2" }, times).SelectMany(c => c)).ToArray());
	}

	static int Count(string text, string line)
	{
		// Trim drops a trailing carriage return, so lines match whole on any platform.
		return text.Split('\n').Count(l => l.Trim() == line);
	}

	static GameObject Target(string tag)
	{
		return Program.targets.Find(t => t.tag == tag);
	}

	[Fact]
	public void LevelStartsOnTheGunWithThePauseMenuHiddenAndTheCrosshairDrawn()
	{
		Assert.Equal(player.WEAPON_GUN, player.SelWeapon);
		Assert.False(player.PauseGO.activeSelf);
		Assert.Contains("targetPointer", GUI.drawn);
	}

	[Fact]
	public void GunFiresOnceAClickAndAgainOnlyAfterItsDelayAndByTouchOnAndroid()
	{
		// The second click comes three frames after the first and does not fire. After a further
		// 0.1 s the gun fires again, and on Android a touch fires it.
		Assert.Equal(1, Count(Run("aim Tower", "click 1150 100", "wait 0.1", "click 1150 100"), "sound: FireSound"));
		Assert.Equal(1, Count(Run("wait 0.1", "click 1150 100"), "sound: FireSound"));
		Assert.Equal(1, Count(Run("wait 0.2", "platform android", "touch 1150 100"), "sound: FireSound"));
		Run("wait 1.1");
		Assert.DoesNotContain(GameObject.scene, g => g.name == "Shell(Clone)");
	}

	[Fact]
	public void GunKillsCommandosHelicoptersAtZeroAndTakesThePickup()
	{
		// A shot commando plays Die and is still active 1.6 s after the shot, but gone 0.2 s
		// later.
		Run("aim Commando21", "click 1150 100", "wait 1.6");
		Assert.Equal("Die", Target("Commando21").animation.playing);
		Assert.True(Target("Commando21").activeSelf);
		Run("wait 0.2");
		Assert.False(Target("Commando21").activeSelf);

		Shoot("Heli11", 2);
		Assert.True(Target("Heli11").activeSelf);
		string last = Shoot("Heli11", 1);
		Assert.False(Target("Heli11").activeSelf);
		Assert.Equal(1, Count(last, "sound: Bomb"));
		Assert.Contains(GameObject.scene, g => g.name == "Explosion(Clone)");

		// Three gun hits on a level-3 helicopter take one off that count.
		Shoot("Heli32", 3);
		Assert.Equal(2, HeliInstantiate.shoot3);

		// Taking the Health pickup after 40 damage brings both the stored health and the bar back
		// to 100.
		Run("damage 40", "wait 0.1", "aim Health", "click 1150 100", "wait 0.1");
		Assert.Equal(100, Program.properties.playerHealth);
		Assert.Equal(100, player.currentHealth);
	}

	[Fact]
	public void ShotDownTargetsFallEvenWhenALaterShotHitsSomethingElse()
	{
		// Each sequence fires at a commando or helicopter, then at scenery before the first target
		// falls; the first target must still fall and the scenery must stay up.
		Run("aim Commando31", "click 1150 100", "wait 0.5", "aim Wood", "click 1150 100", "wait 2");
		Assert.False(Target("Commando31").activeSelf);
		Run("click 50 200", "aim Commando41", "click 1150 100", "click 50 80", "aim Terrain", "click 1150 100", "wait 2.5");
		Assert.False(Target("Commando41").activeSelf);
		Run("click 50 200", "aim Heli42", "click 1150 100", "click 50 80", "aim Tower", "click 1150 100", "wait 0.6");
		Assert.False(Target("Heli42").activeSelf);
		Assert.True(Target("Wood").activeSelf && Target("Terrain").activeSelf && Target("Tower").activeSelf);
	}

	[Fact]
	public void WeaponButtonsSwitchBetweenLauncherAndGun()
	{
		Run("click 50 200");
		Assert.True(Program.properties.RL.activeSelf);
		Assert.False(Program.properties.GunMachine.activeSelf);
		Run("click 50 80");
		Assert.False(Program.properties.RL.activeSelf);
		Assert.True(Program.properties.GunMachine.activeSelf);
	}

	[Fact]
	public void RocketDownsAHelicopterHalfASecondLaterWhileTheLauncherReloads()
	{
		// The rocket hides when fired. The helicopter is still up after 0.4 s and down by 0.6 s,
		// and the launcher shows a rocket again by 1.1 s.
		Run("click 50 200", "aim Heli41", "click 1150 100", "wait 0.4");
		Assert.True(Target("Heli41").activeSelf);
		Assert.False(player.rlRocket.activeSelf);
		Run("wait 0.2");
		Assert.False(Target("Heli41").activeSelf);
		Assert.Equal(10, PlayerRotation.heliPower);
		Assert.False(player.rlRocket.activeSelf);
		Run("wait 0.5");
		Assert.True(player.rlRocket.activeSelf);
		Run("aim Heli32", "click 1150 100", "wait 0.6");
		Assert.Equal(2, HeliInstantiate.shoot3);
	}

	[Fact]
	public void PauseOpensByEscapeAndButtonWithAdsAndItsButtonsWork()
	{
		// Escape and the pause button must each open the same menu, and Resume must close it.
		foreach(string pause in new[] { "key Escape", "click 50 680" })
		{
			string asked = Run(pause);
			Assert.True(player.PauseGO.activeSelf);
			Assert.False(player.wayPoint.activeSelf);
			Assert.Contains("ads: show banner", asked);
			Assert.Contains("ads: show interstitial", asked);
			Run("click 600 470");
			Assert.False(player.isPause);
			Assert.False(player.PauseGO.activeSelf);
			Assert.True(player.wayPoint.activeSelf);
		}
		Run("key Escape", "click 600 340");
		Assert.Equal(3, Application.loadedLevel);
		Run("click 550 210");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void DeathHidesTheWeaponsPausesAsksForOneAdAndOffersRestartAndMenu()
	{
		// Lethal damage must ask for the interstitial once across a whole second, not once a
		// frame.
		string asked = Run("damage 100", "wait 1");
		Assert.False(Program.properties.GunMachine.activeSelf);
		Assert.False(Program.properties.RL.activeSelf);
		Assert.True(player.isPause);
		Assert.Equal(1, Count(asked, "ads: show interstitial"));
		Assert.Contains("Game Over", GUI.drawn);
		Run("click 600 410");
		Assert.Equal(3, Application.loadedLevel);
		Run("click 550 260");
		Assert.Equal(2, Application.loadedLevel);
	}
}
