// The start: one level of the game, built as the engine's editor would build it. It creates the
// objects with the game's real components and sets their fields as the Inspector would; art, sounds
// and styles are blank named placeholders. Touch, Lift and Click stand for the player's fingers.
using System.Collections.Generic;
using UnityEngine;

public class Level
{
	// Where the HUD's buttons fall on the 1100 x 900 screen, in GUI coordinates (menu's boxes are
	// 200 x 200).
	public static readonly Vector2 Arms = new Vector2(100, 100), Items = new Vector2(300, 100);
	public static readonly Vector2 Soccom = new Vector2(100, 300), Famas = new Vector2(100, 500), Stinger = new Vector2(100, 700);
	public static readonly Vector2 Box = new Vector2(300, 300), Rations = new Vector2(300, 500), Target = new Vector2(300, 700);
	public static readonly Vector2 Codec = new Vector2(500, 40), Exit = new Vector2(60, 40), View = new Vector2(700, 180);

	/// <summary>
	/// This is made first, as a field initializer, because the Scene constructor sets Scene.current
	/// and resets Time. Every GameObject constructor registers itself in Scene.current.objects, so
	/// each Make in the constructor lands in this scene.
	/// </summary>
	public readonly Scene scene = new Scene();
	/// <summary>
	/// The order of creation is each pad's index. Pad places the pad with it, and Touch uses it
	/// both as the place to touch and as the fingerId, so move is finger 0 and rotateFirst is
	/// finger 6.
	/// </summary>
	readonly List<Joystick> pads = new List<Joystick>();
	public readonly Joystick move, rotate, punch, jump, shoot, moveFirst, rotateFirst;
	public readonly GameObject controls, pivot, camera, cameraFirst, crosshair, player, model, backdrop;
	public readonly GameObject codecScreen, talker, antenna, radar, spawnPoint, shooter, tankShooter, aimShoot, aimPunch;
	public readonly GameObject keycard, keycardNumber, doorTrigger, door, lives, enemyLives, view, still, falling, floor, wall;
	public readonly CameraRelativeControl control;
	public readonly Alarma alarm;
	public readonly seguir soldier, tank;
	public readonly Transform[] ways = new Transform[4];
	public readonly Rigidbody missile, enemyBullet, enemyMissile;
	/// <summary>
	/// Guard hands this to every guard, so it has to be made before the first Guard call.
	/// </summary>
	readonly Rigidbody culata;

	public Level()
	{
		// Screen is static and the Scene constructor does not reset it, so the size is set here to
		// match the layout that the HUD points above assume.
		Screen.width = 1100;
		Screen.height = 900;
		// This is made before the pads because Pad parents each pad under controls, so switching
		// controls with SetActiveRecursively reaches all seven.
		controls = Make("ControlPlayer");
		move = Pad("MoveJoystick");
		rotate = Pad("RotateJoystick");
		punch = Pad("PunchJoystick");
		jump = Pad("JumpJoystick");
		shoot = Pad("ShootJoystick");
		moveFirst = Pad("MovePrimeraJoystick");
		rotateFirst = Pad("RotatePrimeraJoystick");
		pivot = Make("CameraPivot");
		camera = Make("Camera", parent: pivot);
		camera.AddComponent<Camera>();
		cameraFirst = Make("CameraPrimera");
		cameraFirst.AddComponent<Camera>();
		crosshair = Make("PuntoDeMira");
		crosshair.AddComponent<GUITexture>();
		Make("PlayerSpawn").transform.position = new Vector3(0, 0, -10);

		// It is marked prefab so that it and its children never run; the missile scripts and
		// valachoca get it as instancia, to be copied.
		GameObject effect = Make("Explosion");
		effect.prefab = true;
		missile = Prefab("Misil", "balaPlayer");
		balaePlayer1 missileScript = missile.gameObject.AddComponent<balaePlayer1>();
		// The model hangs under the missile, so Instantiate copies it along, and the copy's misil
		// field is pointed at the copied model rather than at this one.
		missileScript.misil = Animated("MisilModelo", missile.gameObject);
		missileScript.instancia = effect;
		missileScript.disparosound = Clip("explosion");
		culata = Prefab("Culata", "culata");
		enemyBullet = Prefab("BalaEnemigo", "balaenemy");
		enemyBullet.gameObject.AddComponent<balaenemigo>();
		enemyMissile = Prefab("MisilEnemigo", "balaenemy");
		balaeenemigo1 enemyMissileScript = enemyMissile.gameObject.AddComponent<balaeenemigo1>();
		enemyMissileScript.misil = Animated("MisilEnemigoModelo", enemyMissile.gameObject);
		enemyMissileScript.instancia = effect;
		enemyMissileScript.disparosound = Clip("explosion");

		player = Make("Snake", "Player");
		// A CharacterController is a Collider, which is what Scene.Trigger looks up on the player
		// to pass as the argument.
		player.AddComponent<CharacterController>();
		player.AddComponent<FirstPersonControl>();
		model = Animated("SnakeModelo", player);
		control = player.AddComponent<CameraRelativeControl>();
		control.Snake = model;
		control.pistola = Make("Pistola", parent: player);
		control.cameraprimera = cameraFirst;
		control.cameraPivot = pivot.transform;
		control.cameraTransform = camera.transform;
		control.cameraTransformprimera = cameraFirst.transform;
		control.moveJoystick = move;
		control.rotateJoystick = rotate;
		control.PunchJoystick = punch;
		control.JumpJoystick = jump;
		control.ShootJoystick = shoot;
		// This is a separate prefab from missile; Program later finds its live copies by the name
		// BalaPlayer.
		control.projectile = Prefab("BalaPlayer", "balaPlayer");
		control.projectilemisil = missile;
		control.disparosound = Clip("famas");
		control.nodisparosound = Clip("sinbalas");
		control.disparosupresorsound = Clip("supresor");

		menu hud = Make("Menu").AddComponent<menu>();
		// The chained assignment makes all seven fields share one GUIStyle object.
		hud.TARGETStyle = hud.MENUStyle = hud.SOCOMStyle = hud.FAMAStyle = hud.BOXStyle = hud.RATIONStyle = hud.STINGERStyle = new GUIStyle();
		hud.vidasound = Clip("vida");
		hud.cosa = Clip("cosa");
		hud.cameratercera = camera;
		hud.cameraprimera = cameraFirst;
		hud.moveyostic = move;
		hud.punoyostic = punch;
		hud.rotatetercerayostic = rotate;
		hud.moveprimerayostic = moveFirst;
		hud.rotateprimerayostic = rotateFirst;
		hud.puntodemira = crosshair;
		// backdrop is assigned inside the expression and then switched off before the first frame.
		hud.transparencia = backdrop = Make("Transparencia");
		backdrop.active = false;
		hud.Playerjugador = player;
		hud.balaspistolanivel = 12;
		hud.balasmetralletanivel = 30;
		hud.balasstingernivel = 4;
		hud.rationnivel = 2;

		CODEC codec = Make("CODEC").AddComponent<CODEC>();
		codec.ControlPlayer = controls;
		codec.codec = codecScreen = Make("CodecPantalla");
		codec.puntodemira = crosshair;
		codec.CodecBUTTONStyle = codec.CodecEXITStyle = codec.CodecStyle = new GUIStyle();
		codec.escritonivel = "The guard has the door. Find the keycard.";
		codec.tiemponivel = 8;
		codec.blanivel = talker = Make("Bla");
		antenna = Animated("Antena", null);
		antenna.AddComponent<paracodec>();

		// Guard reads all four waypoints, so they must exist before the first Guard. The two
		// conditions give the corners of a 20 x 20 square in turn: i 0 gives (10, 0, 10), 1 gives
		// (10, 0, -10), 2 gives (-10, 0, -10) and 3 gives (-10, 0, 10).
		for (int i = 0; i < 4; i++) {
			ways[i] = Make("Way" + (i + 1), "way" + (i + 1)).transform;
			ways[i].position = new Vector3(i < 2 ? 10 : -10, 0, i % 3 == 0 ? 10 : -10);
		}
		// Guard also reads player and model, which are set above.
		soldier = Guard("Soldado", new Vector3(0, 0, 10));
		// This is a child of the soldier. Program calls Trigger on this object, so its Disparo
		// gets OnTriggerStay.
		shooter = Make("DisparoTrigger", parent: soldier.gameObject);
		Disparo disparo = shooter.AddComponent<Disparo>();
		disparo.projectile = enemyBullet;
		disparo.enemy = Make("Boca", parent: soldier.gameObject);
		disparo.enemypadre = soldier.gameObject;
		disparo.enemyhijo = soldier.enemy;
		disparo.disparosound = Clip("disparo");
		aimShoot = Make("MiraDisparo", parent: soldier.gameObject);
		// A yaw of 90 degrees turns this object's forward from +z to +x; the -90 of aimPunch below
		// turns it to -x.
		aimShoot.transform.rotation = Quaternion.Euler(0, 90, 0);
		mirasoldadodisparo aimShootScript = aimShoot.AddComponent<mirasoldadodisparo>();
		aimShootScript.ShootJoystick = shoot;
		aimShootScript.Snake = player;
		aimPunch = Make("MiraPunetazo", parent: soldier.gameObject);
		aimPunch.transform.rotation = Quaternion.Euler(0, -90, 0);
		mirasoldadopunetazo aimPunchScript = aimPunch.AddComponent<mirasoldadopunetazo>();
		aimPunchScript.PunchJoystick = punch;
		aimPunchScript.Snake = player;
		boss1muere boss = Make("Boss").AddComponent<boss1muere>();
		boss.Enemy = soldier.gameObject;
		boss.leveln = 6;
		enemyLives = Make("VidaEnemigo");
		enemyLives.AddComponent<GUITexture>();
		// Numbers returns the overlay with its own type, so Enemy can be set in the same
		// expression.
		Numbers(enemyLives.AddComponent<vidaspantallaEnemy>()).Enemy = soldier.gameObject;

		// The tank shares the waypoints and culata with the soldier.
		tank = Guard("Tanke", new Vector3(-5, 0, 0));
		tankShooter = Make("DisparoTanke", parent: tank.gameObject);
		Disparotanke tankScript = tankShooter.AddComponent<Disparotanke>();
		tankScript.projectile = enemyMissile;
		tankScript.enemy = Make("Canon", parent: tank.gameObject);
		tankScript.enemypadre = tank.gameObject;
		tankScript.enemyhijo = tank.enemy;
		tankScript.disparosound = Clip("misil");

		GameObject alarmObject = Make("Alarma");
		alarm = alarmObject.AddComponent<Alarma>();
		alarm.music1 = Clip("music1");
		alarm.music2 = Clip("music2");
		// The AudioSource sits on the same object as alarm, so alarm.audio finds it. It starts
		// with music1 and is played at once.
		alarmObject.AddComponent<AudioSource>().clip = alarm.music1;
		alarmObject.audio.Play();
		alarm.cameraradar = (radar = Make("CameraRadar")).AddComponent<Camera>();
		// Guard builds this like a live guard, and it is then marked prefab, so it and its model
		// child never run. Program counts only the copies, by name and by a false prefab flag.
		alarm.soldadorefuerzo = Guard("Refuerzo", Vector3.zero).gameObject;
		alarm.soldadorefuerzo.prefab = true;
		alarm.aparicion = spawnPoint = Make("Aparicion");
		spawnPoint.transform.position = new Vector3(0, 0, 20);

		keycard = Make("Targeta1");
		keycard.AddComponent<targeta1>().sound = Clip("targeta");
		keycardNumber = Make("TargetaNumero");
		targetanumero keycardNumberScript = keycardNumber.AddComponent<targetanumero>();
		keycardNumberScript.sound = Clip("targeta");
		keycardNumberScript.numero = 2;
		door = Animated("Puerta", null);
		puertaautomatica doorScript = (doorTrigger = Make("PuertaTrigger")).AddComponent<puertaautomatica>();
		doorScript.puerta = door;
		doorScript.levelpuerta = 1;
		lives = Make("Vidas");
		lives.AddComponent<GUITexture>();
		Numbers(lives.AddComponent<vidaspantalla>());
		view = Make("CameraVista");
		// Only the camera component starts disabled; the object stays active, so its primeravista
		// script still runs.
		view.AddComponent<Camera>().enabled = false;
		view.AddComponent<primeravista>().PersonStyle = new GUIStyle();
		still = Make("Quieto");
		still.transform.position = new Vector3(3, 4, 5);
		still.AddComponent<quieto>();
		falling = Make("Barril");
		valachoca fallingScript = falling.AddComponent<valachoca>();
		fallingScript.instancia = effect;
		fallingScript.disparosound = Clip("choque");
		floor = Make("Helipuerto", "suelohelipuerto");
		wall = Make("Pared", "pared");
	}

	/// <summary>
	/// A finger on the pad, offset from its centre in pixels; it stays until Lift.
	/// </summary>
	public void Touch(Joystick pad, float dx = 0, float dy = 0, int taps = 1)
	{
		// Lift runs first, so touching a pad again replaces its finger instead of adding a second
		// touch with the same fingerId. Both happen before any Update, so a pad that already holds
		// this finger never sees it leave and keeps following it.
		Lift(pad);
		// Place gives the pad's rest rect, and the touch goes to its centre plus the offset. The
		// move pad is Rect(20, 20, 90, 90) with its centre at (65, 65), so Touch(move, 0, 20)
		// lands at (65, 85), and a Joystick turns that into 20 / 45, about 0.44, on y. With dy 45
		// the point (65, 110) is on the rect's excluded top edge, so a pad takes it only if it
		// already holds finger 0.
		Rect place = Place(pads.IndexOf(pad));
		scene.touches.Add(new Touch { fingerId = pads.IndexOf(pad), position = new Vector2(place.x + place.width / 2 + dx, place.y + place.height / 2 + dy), phase = TouchPhase.Began, tapCount = taps });
	}

	public void Lift(Joystick pad)
	{
		// The pad notices on its next Update that no touch has its finger, and then it lets go.
		scene.touches.RemoveAll(t => t.fingerId == pads.IndexOf(pad));
	}

	/// <summary>
	/// A click for the next frame's OnGUI pass, then that frame.
	/// </summary>
	public void Click(Vector2 at)
	{
		// Step clears click after the OnGUI pass, so a click that falls on no button is dropped
		// rather than kept for a later frame.
		scene.click = at;
		scene.Step();
	}

	/// <summary>
	/// This puts seven pads along the bottom, 150 apart: index 6 gives x 920 to 1010, inside the
	/// 1100-pixel width.
	/// </summary>
	static Rect Place(int index) => new Rect(20 + 150 * index, 20, 90, 90);

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject o = new GameObject(name) { tag = tag };
		// A null parent leaves the object at the root.
		o.transform.parent = parent?.transform;
		return o;
	}

	static GameObject Animated(string name, GameObject parent)
	{
		GameObject o = Make(name, parent: parent);
		o.AddComponent<Animation>();
		return o;
	}

	static Rigidbody Prefab(string name, string tag)
	{
		GameObject o = Make(name, tag);
		o.prefab = true;
		return o.AddComponent<Rigidbody>();
	}

	/// <summary>
	/// The overlay's images numero0 to numero20.
	/// </summary>
	static T Numbers<T>(T overlay)
	{
		for (int i = 0; i <= 20; i++) {
			// The overlay type must declare public fields numero0 to numero20: GetField returns
			// null for any other name, and SetValue on that null throws.
			typeof(T).GetField("numero" + i).SetValue(overlay, new Texture2D { name = "numero" + i });
		}
		return overlay;
	}

	Joystick Pad(string name)
	{
		GameObject o = Make(name, parent: controls);
		// pads.Count before the Add equals the index the pad gets, so this rect is the one Touch
		// computes from IndexOf. The Joystick records it as its rest place in Start.
		o.AddComponent<GUITexture>().pixelInset = Place(pads.Count);
		Joystick pad = o.AddComponent<Joystick>();
		pads.Add(pad);
		return pad;
	}

	seguir Guard(string name, Vector3 at)
	{
		// The guard is tagged Enemy and given a Rigidbody and a plain Collider, so Trigger can
		// pass it as the other object.
		GameObject o = Make(name, "Enemy");
		o.transform.position = at;
		o.AddComponent<Rigidbody>();
		o.AddComponent<Collider>();
		seguir guard = o.AddComponent<seguir>();
		// Each guard gets its own model and vision objects as children, named after it.
		guard.enemy = Animated(name + "Modelo", o);
		guard.vision = Make(name + "Vision", parent: o);
		guard.targetplayer = player.transform;
		guard.target = ways[0];
		guard.target2 = ways[1];
		guard.target3 = ways[2];
		guard.target4 = ways[3];
		guard.projectile = culata;
		guard.snake = model;
		guard.punetazosound = Clip("punetazo");
		guard.diesound = Clip("muere");
		return guard;
	}
}
