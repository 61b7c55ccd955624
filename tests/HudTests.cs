/*
 * Checks the on-screen menus through Level.Click on named buttons and the labels gathered in
 * scene.shown, together with the menu, contadorvidas and CODEC statics the HUD reads and writes.
 * Opening a menu freezes Time.timeScale at 0 until a choice restores it to 1. Labels are checked
 * only after a step that follows the change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void ArmsMenuFreezesTimeAndTheChoiceSetsTheWeaponAndItsView()
	{
		Level l = Play.Start();
		// Start leaves 12 pistol rounds, shown as SOCCOM  :12 with its two spaces.
		Assert.Contains("SOCCOM  :12", l.scene.shown);
		l.Click(Level.Arms);
		Assert.Equal(0, Time.timeScale);
		Assert.True(l.backdrop.active);
		Assert.False(l.move.enabled);
		// Choosing Stinger sets arma 3, restores time, and swaps to the first-person camera, pads,
		// crosshair and FirstPersonControl.
		l.Click(Level.Stinger);
		Assert.Equal((3, 1F), (menu.arma, Time.timeScale));
		Assert.False(l.backdrop.active);
		l.scene.Step();
		Assert.Contains("STINGER :4", l.scene.shown);
		Assert.True(l.cameraFirst.GetComponent<Camera>().enabled && l.moveFirst.enabled && l.rotateFirst.enabled && l.crosshair.active);
		Assert.True(l.player.GetComponent<FirstPersonControl>().enabled);
		Assert.False(l.camera.GetComponent<Camera>().enabled || l.move.enabled || l.punch.enabled || l.rotate.enabled);
		l.Click(Level.Arms);
		// Famas brings back the third-person set and shows its 30 rounds.
		l.Click(Level.Famas);
		l.scene.Step();
		Assert.Contains("FA-MAS :30", l.scene.shown);
		Assert.True(l.camera.GetComponent<Camera>().enabled && l.move.enabled && l.punch.enabled && l.rotate.enabled);
		Assert.False(l.cameraFirst.GetComponent<Camera>().enabled || l.crosshair.active || l.player.GetComponent<FirstPersonControl>().enabled);
	}

	[Fact]
	public void StingerIsNotListedWithoutRounds()
	{
		Level l = Play.Start();
		// With 0 stinger rounds the entry is not listed, so the click does nothing and arma stays
		// 1.
		menu.balasstinger = 0;
		l.Click(Level.Arms);
		l.Click(Level.Stinger);
		Assert.DoesNotContain(l.scene.shown, label => label.StartsWith("STINGER"));
		Assert.Equal(1, menu.arma);
	}

	[Fact]
	public void ItemsMenuSetsTheBoxThatThePlayerIdlesAndWalksIn()
	{
		Level l = Play.Start();
		// Item 1 shows as Target Lv ;0 at start.
		Assert.Contains("Target Lv ;0", l.scene.shown);
		l.Click(Level.Items);
		l.scene.Step();
		Assert.Equal(0, Time.timeScale);
		l.Click(Level.Box);
		// Box is item 2 and sets menu.box; the model then plays boxidle and boxwalk.
		Assert.Equal((2, true, 1F), (menu.item, menu.box, Time.timeScale));
		l.scene.Step();
		Assert.Contains("BOX", l.scene.shown);
		Assert.Equal("boxidle", l.model.Playing());
		l.Touch(l.move, 0, 20);
		l.scene.Step();
		Assert.Equal("boxwalk", l.model.Playing());
	}

	[Fact]
	public void RationsRefillLivesOnlyWhenChosenAndDownToTwo()
	{
		Level l = Play.Start();
		// With the default item, toques at 2 stays 2; only with Rations chosen is it refilled.
		contadorvidas.toques = 2;
		l.scene.Step();
		Assert.Equal(2, contadorvidas.toques);
		l.Click(Level.Items);
		l.Click(Level.Rations);
		// Rations are kept at 3 lives; at 2 they refill toques to 20, take the count from 2 to 1
		// and play vida.
		contadorvidas.toques = 3;
		l.scene.Step();
		Assert.Contains("RATIONS :2", l.scene.shown);
		Assert.Equal(3, contadorvidas.toques);
		contadorvidas.toques = 2;
		l.scene.Step();
		Assert.Equal((20, 1), (contadorvidas.toques, menu.ration));
		Assert.Equal("vida", l.scene.sounds.Last().name);
		l.Click(Level.Items);
		// Choosing Target returns item to 1.
		l.Click(Level.Target);
		Assert.Equal(1, menu.item);
	}

	[Fact]
	public void LevelHandsItsRoundsAndRationsToTheHud()
	{
		// Zeroing all four first shows that Start itself supplies 12, 30, 4 and 2.
		menu.balaspistola = menu.balasmetralleta = menu.balasstinger = menu.ration = 0;
		Play.Start();
		Assert.Equal((12, 30, 4, 2), (menu.balaspistola, menu.balasmetralleta, menu.balasstinger, menu.ration));
	}

	[Fact]
	public void CodecOpensWithTheLevelsMessageFreezesTheLevelAndExitCloses()
	{
		Level l = Play.Start();
		// Opening the codec puts arma 3 back to 1.
		menu.arma = 3;
		l.Click(Level.Codec);
		l.scene.Step();
		Assert.Contains("The guard has the door. Find the keycard.", l.scene.shown);
		Assert.Contains("EXIT", l.scene.shown);
		Assert.False(l.controls.active || l.move.gameObject.active);
		Assert.True(l.codecScreen.active && l.talker.active);
		Assert.Equal(1, menu.arma);
		// While the codec is open the guard does not move and the antenna animation is off.
		Vector3 at = l.soldier.transform.position;
		l.scene.Steps(0.5F);
		Assert.Equal(at, l.soldier.transform.position);
		Assert.False(l.antenna.animation.enabled);
		l.Click(Level.Exit);
		l.scene.Step();
		Assert.True(l.controls.active && l.move.gameObject.active && l.antenna.animation.enabled);
		Assert.False(l.codecScreen.active || l.talker.active);
	}

	[Fact]
	public void CodecLeftOpenClosesAfterTheLevelsTime()
	{
		Level l = Play.Start();
		l.Click(Level.Codec);
		// A codec left open closes between 7.9 and 8.1 s after opening.
		l.scene.Steps(7.9F);
		Assert.True(CODEC.codecbutton);
		l.scene.Steps(0.2F);
		Assert.False(CODEC.codecbutton);
	}
}
