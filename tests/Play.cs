using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the level as a fresh run of the game would, and plays it.
/// </summary>
static class Play
{
	public static Level Start()
	{
		contadorvidas.toques = 20;
		menu.arma = menu.item = 1;
		menu.box = false;
		menu.targeta = 0;
		CODEC.codecbutton = false;
		Alarma.contando = false;
		Level level = new Level();
		level.scene.Steps(0.1F);
		return level;
	}

	public static void Tap(this Level level, Joystick pad)
	{
		level.Touch(pad);
		level.scene.Step();
		level.Lift(pad);
	}

	public static void Hit(this Level level, GameObject target, string tag)
	{
		level.scene.Collide(target, new GameObject("Golpe") { tag = tag });
	}

	public static void Stay(this Level level, GameObject trigger, GameObject other, float seconds)
	{
		for (float t = 0; t < seconds - 1e-4F; t += level.scene.step) {
			level.scene.Trigger(trigger, other);
			level.scene.Step();
		}
	}

	public static List<GameObject> Copies(this Level level, string name) => level.scene.objects.Where(o => o.name == name && !o.prefab).ToList();

	public static string Playing(this GameObject o) => o.animation.playing;

	public static float Distance(GameObject a, GameObject b) => (a.transform.position - b.transform.position).magnitude;
}
