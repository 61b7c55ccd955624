/*
 * Exercises the player's controls through the on-screen Joystick pads, using Touch, Tap and Lift
 * with pad offsets, and the hits it takes through Play.Hit. Results are read from the model's
 * animation name, positions, the control component's flags, and the statics on
 * CameraRelativeControl, menu and contadorvidas. Timed locks are checked with steps bracketing
 * their length.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void MovePadWalksThenRunsAlongTheCameraFacingTheWay()
	{
		Level l = Play.Start();
		// The player starts at z -10.
		Assert.Equal(-10, l.player.transform.position.z, 3);
		// With the camera yawed 90°, pad forward maps to world +x.
		l.camera.transform.rotation = Quaternion.Euler(0, 90, 0);
		// An offset of 20 walks 2.22 units in 0.5 s, about 4.4 per second; an offset of 45 runs 5
		// more in the next 0.5 s, 10 per second.
		l.Touch(l.move, 0, 20);
		l.scene.Steps(0.5F);
		Assert.Equal("walknormal", l.model.Playing());
		Assert.Equal(2.22, l.player.transform.position.x, 1);
		Assert.Equal(1, l.player.transform.forward.x, 3);
		l.Touch(l.move, 0, 45);
		l.scene.Steps(0.5F);
		Assert.Equal("run", l.model.Playing());
		Assert.Equal(7.22, l.player.transform.position.x, 1);
		l.Lift(l.move);
		l.scene.Step();
		Assert.Equal("idle", l.model.Playing());
	}

	[Fact]
	public void JumpPadTapCrouchesAndTheNextStandsLiftedByOne()
	{
		Level l = Play.Start();
		// The first tap crouches: seagacha, agachado still false at 0.9 s, and by 1.1 s height 1,
		// speed 3 and idleagachado.
		l.Tap(l.jump);
		Assert.Equal("seagacha", l.model.Playing());
		l.scene.Steps(0.9F);
		Assert.False(l.control.agachado);
		l.scene.Steps(0.2F);
		Assert.Equal(1, l.player.GetComponent<CharacterController>().height);
		Assert.Equal(3, l.control.speed);
		Assert.Equal("idleagachado", l.model.Playing());
		l.Touch(l.move, 0, 20);
		l.scene.Step();
		Assert.Equal("runagachado", l.model.Playing());
		l.Lift(l.move);
		l.scene.Step();
		// The second tap stands up with selevanta until agachado clears, leaving y at 1; the next
		// step restores height 2.
		l.Tap(l.jump);
		Assert.Equal("selevanta", l.model.Playing());
		while (l.control.agachado) {
			l.scene.Step();
		}
		Assert.Equal(1, l.player.transform.position.y, 3);
		l.scene.Step();
		Assert.Equal(2, l.player.GetComponent<CharacterController>().height);
	}

	[Fact]
	public void JumpPadTapWhileMovingRollsAndEnemyBulletsMiss()
	{
		Level l = Play.Start();
		// Moving with offset 40 when jump is tapped gives jump rather than a crouch.
		l.Touch(l.move, 0, 40);
		l.scene.Step();
		l.Tap(l.jump);
		Assert.Equal("jump", l.model.Playing());
		// A balaenemy hit while rolling costs no life and sets no stop; rodar holds between 1.2
		// and 1.3 s.
		l.Hit(l.player, "balaenemy");
		l.scene.Step();
		Assert.Equal(20, contadorvidas.toques);
		Assert.False(CameraRelativeControl.stop);
		l.scene.Steps(1.2F);
		Assert.True(l.control.rodar);
		l.scene.Steps(0.1F);
		Assert.False(l.control.rodar);
	}

	[Fact]
	public void DoubleTapOnRotatePadWhileMovingJumpsAndFallsBack()
	{
		Level l = Play.Start();
		// The rotate pad touched with a fourth argument of 2 lifts nothing alone; with movement at
		// 40 the player rises above y 1 within 0.3 s and is grounded again within 2 s of lifting.
		l.Touch(l.rotate, 0, 0, 2);
		l.scene.Steps(0.3F);
		Assert.Equal(0, l.player.transform.position.y);
		l.Touch(l.move, 0, 40);
		l.scene.Steps(0.3F);
		Assert.True(l.player.transform.position.y > 1);
		l.Lift(l.rotate);
		l.scene.Steps(2);
		Assert.Equal(0, l.player.transform.position.y);
		Assert.True(l.player.GetComponent<CharacterController>().isGrounded);
	}

	[Fact]
	public void RotatePadPitchesTheCameraPivotAndYawsItAroundWorldUp()
	{
		Level l = Play.Start();
		// forward.y of -sin 25° means the pivot is pitched 25°.
		double pitch = -Math.Sin(25 * Math.PI / 180);
		l.Touch(l.rotate);
		l.scene.Step();
		// 45 up for 1 s pitches, then 45 sideways for 1 s yaws to 50° with pitch unchanged, so
		// forward.x is sin 50° times cos 25°.
		l.Touch(l.rotate, 0, 45);
		l.scene.Steps(1);
		Assert.Equal(pitch, l.pivot.transform.forward.y, 2);
		l.Touch(l.rotate, 45, 0);
		l.scene.Steps(1);
		Assert.Equal(pitch, l.pivot.transform.forward.y, 2);
		Assert.Equal(Math.Sin(50 * Math.PI / 180) * Math.Cos(25 * Math.PI / 180), l.pivot.transform.forward.x, 2);
	}

	[Fact]
	public void PunchPadPunchesDropsTheBoxAndLocksForAWhile()
	{
		Level l = Play.Start();
		// Punching drops the box at once; pegando stays true to 0.6 s and clears by 0.7 s.
		l.Click(Level.Items);
		l.Click(Level.Box);
		Assert.True(menu.box);
		l.Tap(l.punch);
		Assert.Equal("punch1", l.model.Playing());
		Assert.False(menu.box);
		l.scene.Steps(0.6F);
		Assert.True(CameraRelativeControl.pegando);
		l.scene.Steps(0.1F);
		Assert.False(CameraRelativeControl.pegando);
		l.Tap(l.punch);
		// A fresh Start also begins with punch1.
		l = Play.Start();
		l.Tap(l.punch);
		Assert.Equal("punch1", l.model.Playing());
	}

	[Fact]
	public void ShootPadFiresThePistolFromTheMuzzle()
	{
		Level l = Play.Start();
		l.Tap(l.shoot);
		// One BalaPlayer leaves from the pistol's position at speed 20, using one of 12 rounds.
		Rigidbody bullet = Assert.Single(l.Copies("BalaPlayer")).rigidbody;
		Assert.Equal(l.control.pistola.transform.position, bullet.transform.position);
		Assert.Equal(20, bullet.velocity.magnitude, 3);
		Assert.Equal(11, menu.balaspistola);
		Assert.Equal("Shoot", l.model.Playing());
		Assert.Equal("supresor", l.scene.sounds.Last().name);
	}

	[Fact]
	public void EachWeaponFiresItsOwnWay()
	{
		Level l = Play.Start();
		// With no pistol rounds there is no bullet, only shootsin and sinbalas.
		menu.balaspistola = 0;
		l.Tap(l.shoot);
		Assert.Empty(l.Copies("BalaPlayer"));
		Assert.Equal("shootsin", l.model.Playing());
		Assert.Equal("sinbalas", l.scene.sounds.Last().name);
		l.scene.Steps(0.5F);
		// Weapon 2 fires one bullet, spends one of 30 rounds and raises the alarm.
		menu.arma = 2;
		l.Tap(l.shoot);
		Assert.Single(l.Copies("BalaPlayer"));
		Assert.Equal(("metralleta", 29), (l.model.Playing(), menu.balasmetralleta));
		Assert.True(Alarma.halarma);
		l.scene.Steps(0.5F);
		// Held fire with arma 3 launches from the first-person camera at speed 15: one Misil
		// within 1.9 s leaving 3 of 4 rounds, and a second by 2.1 s.
		menu.arma = 3;
		l.Touch(l.shoot);
		l.scene.Steps(1.9F);
		Rigidbody missile = Assert.Single(l.Copies("Misil")).rigidbody;
		Assert.Equal(l.cameraFirst.transform.position, missile.transform.position);
		Assert.Equal(15, missile.velocity.magnitude, 3);
		Assert.Equal(3, menu.balasstinger);
		l.scene.Steps(0.2F);
		Assert.Equal(2, l.Copies("Misil").Count);
	}

	[Fact]
	public void ButtStrikeDownsThePlayerAndDropsTheLauncher()
	{
		Level l = Play.Start();
		menu.arma = 3;
		// A culata hit plays die2, costs one life and drops arma 3 to 1; a second hit while down
		// costs nothing, and stop lasts between 2.2 and 2.4 s.
		l.Hit(l.player, "culata");
		Assert.Equal("die2", l.model.Playing());
		Assert.Equal((19, 1), (contadorvidas.toques, menu.arma));
		l.Hit(l.player, "culata");
		Assert.Equal(19, contadorvidas.toques);
		l.scene.Steps(2.2F);
		Assert.True(CameraRelativeControl.stop);
		l.scene.Steps(0.2F);
		Assert.False(CameraRelativeControl.stop);
	}

	[Fact]
	public void EnemyBulletDownsThePlayerForASecondAndTheLastLifeEndsTheGame()
	{
		Level l = Play.Start();
		// balaenemy costs one life and stops the player for between 0.9 and 1.1 s; when crouched
		// it plays dieagachado.
		l.Hit(l.player, "balaenemy");
		Assert.Equal(("die1", 19), (l.model.Playing(), contadorvidas.toques));
		l.scene.Steps(0.9F);
		Assert.True(CameraRelativeControl.stop);
		l.scene.Steps(0.2F);
		Assert.False(CameraRelativeControl.stop);
		l.control.agachado = true;
		l.Hit(l.player, "balaenemy");
		Assert.Equal("dieagachado", l.model.Playing());
		l.scene.Steps(1.1F);
		Alarma.halarma = true;
		// On the last life the hit destroys the move pad, disables control and ends the alarm.
		contadorvidas.toques = 1;
		l.Hit(l.player, "balaenemy");
		l.scene.Step();
		Assert.False(l.move);
		Assert.False(l.control.enabled);
		Assert.False(Alarma.halarma);
	}

	[Fact]
	public void CrouchingDropsTheLauncherToThePistol()
	{
		Level l = Play.Start();
		menu.arma = 3;
		// Crouching with arma 3 drops back to 1 within 1.1 s.
		l.Tap(l.jump);
		l.scene.Steps(1.1F);
		Assert.Equal(1, menu.arma);
	}
}
