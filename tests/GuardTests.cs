/*
 * Drives guard, alarm and shooter behaviour through Play.Start and the Level helpers, stepping
 * simulated time and asserting on animation names, static flags and spawned copies. Each test
 * starts from the statics Play.Start resets, then sets more of them, such as menu.arma or
 * Alarma.halarma, directly before acting. Timings are checked by stepping just short of and just
 * past a threshold, so a changed timer fails at one of the two bracketing asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GuardTests
{
	[Fact]
	public void AlarmSwapsMusicHidesTheRadarBringsOneReinforcementAndEnds20sAfterTheShot()
	{
		Level l = Play.Start();
		// Start resets menu.arma to 1, so weapon 2 is chosen afterwards for the tapped shot to use
		// it.
		menu.arma = 2;
		l.Tap(l.shoot);
		Assert.True(Alarma.halarma);
		Assert.False(l.radar.active);
		Assert.Equal("music2", l.alarm.audio.clip.name);
		// Exactly one Refuerzo copy must exist, placed at the spawn point.
		Assert.Equal(l.spawnPoint.transform.position, Assert.Single(l.Copies("Refuerzo")).transform.position);
		// Brackets a 20 s alarm: still on 19.9 s after the shot, off by 20.1 s.
		l.scene.Steps(19.9F);
		Assert.True(Alarma.halarma);
		l.scene.Steps(0.2F);
		Assert.False(Alarma.halarma);
		Assert.True(l.radar.active);
		Assert.Equal("music1", l.alarm.audio.clip.name);
		// The reinforcement is still there as one copy after the alarm ends and music1 is back.
		Assert.Single(l.Copies("Refuerzo"));
	}

	[Fact]
	public void GuardPatrolsTheWaypointsInTurnIdlingAtEach()
	{
		Level l = Play.Start();
		// Four waypoints are visited in order: walking and closing in after 0.5 s, idle on
		// contact, and moving on to the next way about 2 s later.
		for (int i = 0; i < 4; i++) {
			float before = Play.Distance(l.soldier.gameObject, l.ways[i].gameObject);
			l.scene.Steps(0.5F);
			Assert.Equal("walk", l.soldier.enemy.Playing());
			Assert.True(Play.Distance(l.soldier.gameObject, l.ways[i].gameObject) < before);
			// Arrival is forced with Collide rather than by walking the whole distance.
			l.scene.Collide(l.soldier.gameObject, l.ways[i].gameObject);
			Assert.Equal("idle", l.soldier.enemy.Playing());
			l.scene.Steps(1.9F);
			// soldier.way reads 0 while idling, up to 1.9 s after arrival.
			Assert.Equal(0, l.soldier.way);
			l.scene.Steps(0.2F);
			// Way values run 1 to 4, one more than the ways index headed for next: after ways[0]
			// it reads 2, and after ways[3] (3 + 1) % 4 + 1 wraps it to 1.
			Assert.Equal((i + 1) % 4 + 1, l.soldier.way);
		}
	}

	[Fact]
	public void DuringTheAlarmGuardRunsAtThePlayerAndBacksAwayWhileItIsDown()
	{
		Level l = Play.Start();
		// The alarm is raised by setting the static directly rather than by firing.
		Alarma.halarma = true;
		float before = Play.Distance(l.soldier.gameObject, l.player);
		l.scene.Steps(2);
		Assert.Equal("run", l.soldier.enemy.Playing());
		float near = Play.Distance(l.soldier.gameObject, l.player);
		// Running must close more than 2 units in 2 s.
		Assert.True(near < before - 2);
		// A culata hit puts the player down, and within 1 s the guard plays atras and gains over 2
		// units of distance.
		l.Hit(l.player, "culata");
		l.scene.Steps(1);
		Assert.Equal("atras", l.soldier.enemy.Playing());
		Assert.True(Play.Distance(l.soldier.gameObject, l.player) > near + 2);
	}

	[Fact]
	public void PlayerBulletsStunTheGuardThenKillItAndItsDeathEndsTheAlarm()
	{
		Level l = Play.Start();
		Alarma.halarma = true;
		// The first balaPlayer hit takes vida from 3 to 2 and holds the guard in die1 with stop
		// set for about 2 s.
		l.Hit(l.soldier.gameObject, "balaPlayer");
		Assert.Equal(("die1", 2F, true), (l.soldier.enemy.Playing(), l.soldier.vida, l.soldier.stop));
		l.scene.Steps(2.1F);
		Assert.False(l.soldier.stop);
		// Two more hits take vida from 2 to 0, and one step later die2 plays with muere as the
		// last sound.
		l.Hit(l.soldier.gameObject, "balaPlayer");
		l.Hit(l.soldier.gameObject, "balaPlayer");
		l.scene.Step();
		Assert.Equal(("die2", "muere"), (l.soldier.enemy.Playing(), l.scene.sounds.Last().name));
		// The dead guard loses its rigidbody and vision.
		Assert.Null(l.soldier.rigidbody);
		Assert.False(l.soldier.vision);
		l.scene.Steps(2.9F);
		// The body remains 2.9 s after death and is destroyed by 3.1 s; a destroyed GameObject
		// converts to false.
		Assert.True(l.soldier.gameObject);
		l.scene.Steps(0.2F);
		Assert.False(l.soldier.gameObject);
		// By 20 s after the killing step (2.9 + 0.2 + 16.9) the alarm is off.
		l.scene.Steps(16.9F);
		Assert.False(Alarma.halarma);
	}

	[Fact]
	public void GuardMarkedAhorcadoDiesHanged()
	{
		Level l = Play.Start();
		// vida is zeroed directly; with ahorcado set the next step plays ahorcado.
		l.soldier.ahorcado = true;
		l.soldier.vida = 0;
		l.scene.Step();
		Assert.Equal("ahorcado", l.soldier.enemy.Playing());
	}

	[Fact]
	public void GuardPunchesAStandingPlayerWithItsButtStrikeAndIsKnockedDownByARoll()
	{
		Level l = Play.Start();
		// Contact with a standing player plays punch and launches one Culata copy at speed 20.
		l.scene.Collide(l.soldier.gameObject, l.player);
		Assert.Equal("punch", l.soldier.enemy.Playing());
		GameObject butt = Assert.Single(l.Copies("Culata"));
		Assert.Equal(20, butt.rigidbody.velocity.magnitude, 3);
		// The Culata reaching the player downs it, and 1.1 s later the guard plays atras.
		l.scene.Collide(l.player, butt);
		l.scene.Steps(1.1F);
		Assert.Equal("atras", l.soldier.enemy.Playing());
		l.scene.Steps(1.5F);
		// A move offset of 40 plus a jump tap makes the player roll; contact while rolling downs
		// the guard in die2 with stop set for about 2 s.
		l.Touch(l.move, 0, 40);
		l.scene.Step();
		l.Tap(l.jump);
		l.scene.Collide(l.soldier.gameObject, l.player);
		Assert.Equal(("die2", true), (l.soldier.enemy.Playing(), l.soldier.stop));
		// This contact throws no second Culata.
		Assert.Single(l.Copies("Culata"));
		l.scene.Steps(2.1F);
		Assert.False(l.soldier.stop);
	}

	[Fact]
	public void ShootersFireAtThePlayerInTheirTriggerDuringTheAlarm()
	{
		// Runs once for the soldier with BalaEnemigo and once for the tank with MisilEnemigo, each
		// on a fresh Start.
		foreach (bool tank in new[] { false, true }) {
			Level l = Play.Start();
			GameObject trigger = tank ? l.tankShooter : l.shooter;
			seguir guard = tank ? l.tank : l.soldier;
			string shot = tank ? "MisilEnemigo" : "BalaEnemigo";
			Alarma.halarma = true;
			// The codec is opened and closed before the shot timing starts.
			l.Click(Level.Codec);
			l.Stay(trigger, l.player, 0.1F);
			l.Click(Level.Exit);
			l.scene.Step();
			l.Stay(trigger, l.player, 0.9F);
			// The first shot comes between 0.9 and 1.1 s of stay after the codec closes.
			Assert.Empty(l.Copies(shot));
			l.Stay(trigger, l.player, 0.2F);
			Assert.Equal(20, Assert.Single(l.Copies(shot)).rigidbody.velocity.magnitude, 3);
			Assert.Equal(("shoot", true), (guard.enemy.Playing(), guard.stop));
			// The guard holds shoot with stop set for under 0.5 s after firing.
			l.Stay(trigger, l.player, 0.5F);
			Assert.False(guard.stop);
			// The second shot falls between 2.3 s (0.5 + 1.8) and 2.6 s after the first.
			l.Stay(trigger, l.player, 1.8F);
			Assert.Single(l.Copies(shot));
			l.Stay(trigger, l.player, 0.3F);
			Assert.Equal(2, l.Copies(shot).Count);
		}
	}

	[Fact]
	public void ShooterHoldsFireWithoutTheAlarmOrWhileThePlayerIsDownOrPunching()
	{
		Level l = Play.Start();
		// Without the alarm, 1.2 s of stay fires nothing; with the alarm on, the player downed by
		// balaenemy for 1.1 s and then punching for 0.9 s draws no shot either.
		l.Stay(l.shooter, l.player, 1.2F);
		Alarma.halarma = true;
		l.Hit(l.player, "balaenemy");
		l.Stay(l.shooter, l.player, 0.9F);
		l.Stay(l.shooter, l.player, 0.2F);
		l.Touch(l.punch);
		l.Stay(l.shooter, l.player, 0.9F);
		Assert.Empty(l.Copies("BalaEnemigo"));
	}

	[Fact]
	public void BossDeathLoadsTheNextLevel()
	{
		Level l = Play.Start();
		// vida 1 leaves loadedLevel at -1; vida 0 loads level 6 on the next step.
		l.soldier.vida = 1;
		l.scene.Step();
		Assert.Equal(-1, l.scene.loadedLevel);
		l.soldier.vida = 0;
		l.scene.Step();
		Assert.Equal(6, l.scene.loadedLevel);
	}
}
