// Plays one short scripted round of the level on the stand-in engine and prints, after each step,
// what the game's scripts computed from the touches, clicks and contacts.
using System;
using System.Linq;
using UnityEngine;

Level level = new Level();
Scene scene = level.scene;
int heard = 0;

// The first Step gives each behaviour Awake and Start. Every Joystick records its rest rect in
// Start, so touches come only after this.
scene.Step();
Show("The level starts");
level.Touch(level.move, 0, 20);
// Steps(0.5F) runs 25 frames of 0.02 seconds: t goes 0, 0.02 and so on up to 0.48, and stops below
// 0.4999.
scene.Steps(0.5F);
Show("Walk: a finger a little up on the move pad");
level.Touch(level.move, 0, 45);
scene.Steps(0.5F);
Show("Run: the finger at the pad's edge");
level.Lift(level.move);
// This is sent as OnTriggerEnter, while the trigger at 310 uses Trigger's default, OnTriggerStay.
scene.Trigger(level.keycard, level.player, "OnTriggerEnter");
scene.Step();
Show("Pick up the keycard");
scene.Trigger(level.doorTrigger, level.player);
scene.Step();
Show("Enter the door");
// Click runs its own frame, so Show follows it with no Step.
level.Click(Level.Arms);
Show("Open the ARMS menu");
level.Click(Level.Famas);
Show("Choose the FA-MAS");
level.Touch(level.shoot);
scene.Step();
level.Lift(level.shoot);
scene.Steps(0.5F);
Show("Fire the FA-MAS");
// These are sixty frames inside the trigger, 1.2 seconds of game time at a time scale of 1, with
// OnTriggerStay delivered before each one.
for (int i = 0; i < 60; i++) {
	scene.Trigger(level.shooter, level.player);
	scene.Step();
}
Show("Stay in the guard's line of fire");
// Copies are appended after the prefab of the same name, so Last picks the newest copy when there
// is one, and the prefab otherwise.
scene.Collide(level.player, scene.objects.Last(o => o.name == "BalaEnemigo"));
scene.Step();
Show("Take the guard's bullet");
scene.Steps(1.5F);
level.Click(Level.Codec);
scene.Step();
Show("Open the CODEC");
level.Click(Level.Exit);
scene.Step();
Show("Close it with EXIT");
level.Touch(level.shoot);
scene.Steps(0.3F);
level.Lift(level.shoot);
// ToList takes a snapshot of the three newest live shots before Collide runs their handlers.
foreach (GameObject shot in scene.objects.Where(o => o.name == "BalaPlayer" && !o.prefab).TakeLast(3).ToList()) {
	scene.Collide(level.soldier.gameObject, shot);
}
scene.Step();
Show("Shoot the guard three times");

void Show(string step)
{
	Console.WriteLine("== " + step);
	Console.WriteLine("   screen: " + string.Join(" | ", scene.shown));
	Console.WriteLine($"   player: {level.model.animation.playing ?? "none"} at {level.player.transform.position}, lives {contadorvidas.toques}, keycard {menu.targeta}, controls {On(level.controls)}");
	Console.WriteLine($"   weapon {menu.arma}: pistol {menu.balaspistola}, FA-MAS {menu.balasmetralleta}, STINGER {menu.balasstinger}, rations {menu.ration}");
	Console.WriteLine($"   alarm {On(Alarma.halarma)}: music {level.alarm.audio.clip.name}, radar {On(level.radar)}, reinforcements {scene.objects.Count(o => o.name == "Refuerzo" && !o.prefab)}");
	Console.WriteLine($"   guard: {level.soldier.enemy.animation.playing} at {level.soldier.transform.position}, vida {level.soldier.vida}; door: {level.door.animation.playing ?? "shut"}");
	Console.WriteLine($"   codec screen {On(level.codecScreen)}, talking {On(level.talker)}; sounds: {string.Join(", ", scene.sounds.Skip(heard).Select(c => c.name))}");
	if (scene.loadedLevel >= 0) {
		Console.WriteLine($"   level {scene.loadedLevel} is loaded");
	}
	// heard marks the sounds already printed, so each Show lists only the new ones.
	heard = scene.sounds.Count;
}

// This takes either a GameObject, read by its active flag, or a bool; any other value fails the
// cast.
static string On(object state) => state is GameObject o ? On(o.active) : (bool) state ? "on" : "off";
