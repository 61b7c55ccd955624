/*
 * Covers the level's pickups, door, overlays, projectiles, view button, aim triggers and fixed
 * objects. Contacts are driven through scene.Trigger and scene.Collide on objects the Level
 * exposes, and outcomes are read from menu statics, texture and animation names, the sound log and
 * Explosion copies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void KeycardPickupsSetTheKeycardLevelPlayTheirSoundAndGo()
	{
		Level l = Play.Start();
		// Extra cards are built here with the targeta2 and targeta3 components so that each pickup
		// kind is covered.
		GameObject two = new GameObject("Targeta2"), three = new GameObject("Targeta3");
		two.AddComponent<targeta2>();
		three.AddComponent<targeta3>();
		// A guard touching the keycard leaves the level at 0.
		l.scene.Trigger(l.keycard, l.soldier.gameObject, "OnTriggerEnter");
		Assert.Equal(0, menu.targeta);
		// The order 2, 3, 1, 2 shows the level is set to the card's value rather than kept at a
		// maximum, and each card is destroyed once picked up.
		foreach ((GameObject card, int level) in new[] { (l.keycardNumber, 2), (three, 3), (l.keycard, 1), (two, 2) }) {
			l.scene.Trigger(card, l.player, "OnTriggerEnter");
			l.scene.Step();
			Assert.Equal(level, menu.targeta);
			Assert.False(card);
		}
		// targeta is the first sound logged in the run.
		Assert.Equal("targeta", l.scene.sounds.First().name);
	}

	[Fact]
	public void DoorOpensForThePlayerOrAGuardWhenTheKeycardLevelReachesItsOwn()
	{
		Level l = Play.Start();
		foreach (GameObject visitor in new[] { l.player, l.soldier.gameObject }) {
			menu.targeta = 0;
			// At level 0 the door closes; at 1 it opens and at 2 it also opens, for the player and
			// for a guard.
			l.scene.Trigger(l.doorTrigger, visitor);
			Assert.Equal("close", l.door.Playing());
			menu.targeta = 1;
			l.scene.Trigger(l.doorTrigger, visitor);
			Assert.Equal("open", l.door.Playing());
			menu.targeta = 0;
			l.scene.Trigger(l.doorTrigger, visitor);
			menu.targeta = 2;
			l.scene.Trigger(l.doorTrigger, visitor);
			Assert.Equal("open", l.door.Playing());
		}
	}

	[Fact]
	public void OverlaysSizeFromTheScreenAndShowLivesAndTheGuardsShareRounded()
	{
		Level l = Play.Start();
		Rect inset = l.lives.guiTexture.pixelInset;
		// The lives inset comes out at 330 by 33.
		Assert.Equal((330F, 33F), (inset.width, inset.height));
		// The texture name carries the count: numero20, numero7, numero0.
		Assert.Equal("numero20", l.lives.guiTexture.texture.name);
		contadorvidas.toques = 7;
		l.scene.Step();
		Assert.Equal("numero7", l.lives.guiTexture.texture.name);
		contadorvidas.toques = 0;
		l.scene.Step();
		Assert.Equal("numero0", l.lives.guiTexture.texture.name);
		Assert.Equal("numero20", l.enemyLives.guiTexture.texture.name);
		// The guard starts at vida 3, shown as 20; 2 scales to 13.3 and rounds to 13, 1 to 6.7 and
		// rounds to 7.
		foreach ((float vida, string shown) in new[] { (2F, "numero13"), (1F, "numero7"), (0F, "numero0") }) {
			l.soldier.vida = vida;
			l.scene.Step();
			Assert.Equal(shown, l.enemyLives.guiTexture.texture.name);
		}
	}

	[Fact]
	public void MissilesThatHitStopDeadAndExplode()
	{
		Level l = Play.Start();
		// Both missile prefabs, each against a wall and against a character.
		foreach ((Rigidbody prefab, GameObject target) in new[] { (l.missile, l.wall), (l.missile, l.soldier.gameObject), (l.enemyMissile, l.wall), (l.enemyMissile, l.player) }) {
			Rigidbody missile = (Rigidbody) Object.Instantiate(prefab, new Vector3(1, 2, 3), Quaternion.identity);
			// The model is the last child object created under the missile; its animation shows
			// the explosion.
			GameObject model = l.scene.objects.Last(o => o.transform.parent == missile.transform);
			int effects = l.Copies("Explosion").Count, sounds = l.scene.sounds.Count;
			// The floor sets nothing off; the target plays boom, freezes all three positions, adds
			// one Explosion copy and logs an explosion sound.
			l.scene.Collide(missile.gameObject, l.floor);
			Assert.Null(model.Playing());
			l.scene.Collide(missile.gameObject, target);
			Assert.Equal("boom", model.Playing());
			Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ, missile.constraints);
			Assert.Equal(effects + 1, l.Copies("Explosion").Count);
			Assert.Contains("explosion", l.scene.sounds.Skip(sounds).Select(c => c.name));
		}
	}

	[Fact]
	public void EnemyBulletsGoOnThePlayerOrAWallAndTheFallingObjectMarksEachTouchOfTheHelipad()
	{
		Level l = Play.Start();
		// Enemy bullets are destroyed on the player or a wall but survive the floor.
		foreach (GameObject target in new[] { l.player, l.wall, l.floor }) {
			Rigidbody bullet = (Rigidbody) Object.Instantiate(l.enemyBullet, Vector3.zero, Quaternion.identity);
			l.scene.Collide(bullet.gameObject, target);
			l.scene.Step();
			Assert.Equal(target != l.floor, !bullet.gameObject);
		}
		// The falling object adds nothing on a wall and one Explosion plus one choque sound per
		// floor touch, two in all.
		l.scene.Collide(l.falling, l.wall);
		Assert.Empty(l.Copies("Explosion"));
		l.scene.Collide(l.falling, l.floor);
		l.scene.Collide(l.falling, l.floor);
		Assert.Equal(2, l.Copies("Explosion").Count);
		Assert.Equal(2, l.scene.sounds.Count(c => c.name == "choque"));
	}

	[Fact]
	public void ViewButtonTogglesItsCameraAndLabelOncePerClick()
	{
		Level l = Play.Start();
		Camera camera = l.view.GetComponent<Camera>();
		// The label reads Thirt person view with the camera off and First person view with it on;
		// each click toggles once.
		Assert.Contains("Thirt person view", l.scene.shown);
		l.Click(Level.View);
		Assert.True(camera.enabled);
		l.scene.Step();
		Assert.Contains("First person view", l.scene.shown);
		l.Click(Level.View);
		Assert.False(camera.enabled);
		l.scene.Step();
		Assert.Contains("Thirt person view", l.scene.shown);
	}

	[Fact]
	public void AimTriggersTurnThePlayerToTheirFacingWhileShootingOrPunching()
	{
		Level l = Play.Start();
		// Without shooting or punching neither trigger turns the player.
		l.scene.Trigger(l.aimShoot, l.player);
		l.scene.Trigger(l.aimPunch, l.player);
		Assert.Equal(Quaternion.identity, l.player.transform.rotation);
		l.Touch(l.shoot);
		l.scene.Step();
		// While shooting with arma 3 the shoot trigger leaves the rotation; with arma 1 it copies
		// the trigger's rotation.
		menu.arma = 3;
		l.scene.Trigger(l.aimShoot, l.player);
		Assert.Equal(Quaternion.identity, l.player.transform.rotation);
		menu.arma = 1;
		l.scene.Trigger(l.aimShoot, l.player);
		Assert.Equal(l.aimShoot.transform.rotation, l.player.transform.rotation);
		l.Lift(l.shoot);
		// Punching makes the punch trigger turn the player the same way.
		l.Touch(l.punch);
		l.scene.Step();
		l.scene.Trigger(l.aimPunch, l.player);
		Assert.Equal(l.aimPunch.transform.rotation, l.player.transform.rotation);
	}

	[Fact]
	public void QuietoKeepsItsObjectAtTheOrigin()
	{
		Level l = Play.Start();
		// The still object sits at the origin after Start.
		Assert.Equal(Vector3.zero, l.still.transform.position);
	}
}
