/*
 * A per-frame touch controller for the player character. Update reads the move, rotate, shoot,
 * punch and jump joysticks, and picks speed and collider height from crouch state and weapon. It
 * plays animations and fires projectiles that spend ammo counts held in menu statics, then moves
 * the CharacterController and turns the camera pivot. Each action starts a coroutine that holds a
 * busy flag (disparando, pegando, stop or rodar) for a fixed time, and those flags gate every
 * other action in Update. Enemy collisions lower contadorvidas.toques, and at zero OnEndGame turns
 * the script off.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class CameraRelativeControl : MonoBehaviour
{
	public AudioClip disparosound;

	public AudioClip nodisparosound;

	public AudioClip disparosupresorsound;

	public CharacterController controller;

	public Transform myTransform;

	/// <summary>
	/// When set, the idle branch plays "elec" instead of "idle".
	/// </summary>
	[NonSerialized]
	public static bool elec;

	/// <summary>
	/// When set, a punch starts ahorcafunction instead of a plain punch. ahorcafunction clears the
	/// flag.
	/// </summary>
	[NonSerialized]
	public static bool ahorca;

	/// <summary>
	/// A static lock set during knockdowns, crouch changes and the choke. It blocks movement and
	/// all actions here, and Disparo and Disparotanke read it to hold their fire.
	/// </summary>
	[NonSerialized]
	public static bool stop;

	public bool disparando;

	public GameObject Snake;

	public Rigidbody projectile;

	public Rigidbody projectilemisil;

	public int speedbala = 20;

	public int speedmisil = 15;

	public GameObject pistola;

	public bool rodar;

	/// <summary>
	/// While set and no other action runs, the wall pose plays. Knockdowns clear it.
	/// </summary>
	[NonSerialized]
	public static bool pared;

	public Joystick PunchJoystick;

	public Joystick JumpJoystick;

	[NonSerialized]
	public static bool pegando;

	public float punchnumber = 1F;

	[NonSerialized]
	public static bool primerapersona;

	public Joystick moveJoystick;

	public Joystick rotateJoystick;

	public Joystick ShootJoystick;

	public Transform cameraPivot;

	public Transform cameraTransform;

	public Transform cameraTransformprimera;

	public float speed = 5F;

	public float jumpSpeed = 8F;

	public float inAirMultiplier = 0.25F;

	public Vector2 rotationSpeed = new Vector2(50F, 25F);

	private Transform thisTransform;

	private CharacterController character;

	private Vector3 velocity;

	private bool canJump = true;

	public bool agachado;

	public GameObject cameraprimera;

	/// <summary>
	/// These are captured only while the move finger is up: the knob's resting inset and a box of
	/// plus or minus a third of its height. For example, an inset at (100, 50) with height 90 gives
	/// tamanopixel 30 and a box of x 70..130, y 20..80. A knob inside the box walks and one outside
	/// it runs.
	/// </summary>
	public float pixelposX;

	public float pixelposY;

	public float pixelposXmas;

	public float pixelposXmenos;

	public float pixelposYmas;

	public float pixelposYmenos;

	public float tamanopixel;

	/// <summary>
	/// Unity keeps static fields across scene loads, so the shared flags are reset here.
	/// </summary>
	public virtual void Awake()
	{
		elec = false;
		stop = false;
		pegando = false;
		pared = false;
		primerapersona = false;
		Alarma.halarma = false;
		myTransform = transform;
	}

	public virtual void Start()
	{
		thisTransform = (Transform) GetComponent(typeof(Transform));
		character = (CharacterController) GetComponent(typeof(CharacterController));
		GameObject spawn = GameObject.Find("PlayerSpawn");
		if (spawn) {
			thisTransform.position = spawn.transform.position;
		}
	}

	/// <summary>
	/// Below 0.1 units per second the facing is left alone, so stopping does not snap the character
	/// toward a zero vector.
	/// </summary>
	public virtual void FaceMovementDirection()
	{
		Vector3 vector = character.velocity;
		vector.y = 0;
		if (!(vector.magnitude <= 0.1F)) {
			thisTransform.forward = vector.normalized;
		}
	}

	/// <summary>
	/// Setting enabled to false stops further Update calls, which freezes the controls once lives
	/// run out.
	/// </summary>
	public virtual void OnEndGame()
	{
		moveJoystick.Disable();
		rotateJoystick.Disable();
		UnityEngine.Object.Destroy(moveJoystick);
		enabled = false;
	}

	public virtual void Update()
	{
		Vector3 vector = default(Vector3);
		if (contadorvidas.toques <= 0) {
			OnEndGame();
		}

		if (!moveJoystick.IsFingerDown()) {
			tamanopixel = moveJoystick.guiTexture.pixelInset.height / 3;
			pixelposX = moveJoystick.guiTexture.pixelInset.x;
			pixelposY = moveJoystick.guiTexture.pixelInset.y;
			pixelposXmas = pixelposX + tamanopixel;
			pixelposXmenos = pixelposX - tamanopixel;
			pixelposYmas = pixelposY + tamanopixel;
			pixelposYmenos = pixelposY - tamanopixel;
		}

		controller = (CharacterController) GetComponent(typeof(CharacterController));
		// While crouched, the stinger and item 2 fall back to slot 1, and the collider shrinks to
		// height 1 at speed 3. With the stinger out and standing, speed 0 keeps the player in
		// place while aiming.
		if (agachado) {
			if (menu.arma == 3) {
				menu.arma = 1;
			}

			if (menu.item == 2) {
				menu.item = 1;
			}

			controller.height = 1F;
			speed = 3;
		}
		else if (menu.arma == 3) {
			controller.height = 2F;
			speed = 0;
		}
		else {
			controller.height = 2F;
			speed = 10;
		}

		// While the codec is open, no movement, action or camera turn is processed.
		if (!CODEC.codecbutton) {
			if (pared && !stop && !pegando && !disparando && !agachado) {
				Snake.animation.Play("pared", PlayMode.StopAll);
			}

			// Any shoot finger suppresses movement. The stick is turned into a camera-relative
			// flat direction and scaled by speed times the larger absolute axis. For example, a
			// stick at (0.8, 0.3) with speed 10 gives 8 units per second.
			if (!disparando && !pegando && !stop && !ShootJoystick.IsFingerDown()) {
				vector = cameraTransform.TransformDirection(new Vector3(moveJoystick.position.x, 0, moveJoystick.position.y));
				vector.y = 0;
				vector.Normalize();
				Vector2 stickAxes = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
				vector *= speed * ((!(stickAxes.x <= stickAxes.y)) ? stickAxes.x : stickAxes.y);
			}

			if (character.isGrounded) {
				// One jump tap while moving starts a roll. Without a move finger, the same tap
				// toggles crouch.
				if (JumpJoystick.tapCount == 1 && moveJoystick.IsFingerDown() && !rodar && !agachado && !stop) {
					StartCoroutine(rodarfunction());
					rodar = true;
				}

				if (JumpJoystick.tapCount == 1 && !moveJoystick.IsFingerDown() && !rodar && !stop) {
					// seagacha sets stop before its first yield, so the check above fails on later
					// frames and the toggle starts only once.
					StartCoroutine(seagacha());
				}

				if (!moveJoystick.IsFingerDown() && !disparando && !pegando && !stop && !pared && !rodar) {
					if (menu.box) {
						Snake.animation.Play("boxidle", PlayMode.StopAll);
					}
					else if (agachado) {
						Snake.animation.Play("idleagachado", PlayMode.StopAll);
					}
					else {
						if (!elec) {
							Snake.animation.Play("idle", PlayMode.StopAll);
						}

						if (elec) {
							Snake.animation.Play("elec", PlayMode.StopAll);
						}
					}
				}

				if (PunchJoystick.IsFingerDown() && !ahorca && !disparando && !pegando && !stop && !agachado) {
					menu.box = false;
					StartCoroutine(pegandofunction());
					pegando = true;
				}

				if (PunchJoystick.IsFingerDown() && ahorca && !disparando && !pegando && !stop && !agachado) {
					menu.box = false;
					StartCoroutine(ahorcafunction());
				}

				if (moveJoystick.IsFingerDown() && !disparando && !stop && !pegando && !rodar) {
					if (menu.box) {
						Snake.animation.Play("boxwalk", PlayMode.StopAll);
					}
					else if (agachado) {
						Snake.animation.Play("runagachado", PlayMode.StopAll);
					}
					else if (moveJoystick.guiTexture.pixelInset.x >= pixelposXmenos && moveJoystick.guiTexture.pixelInset.x <= pixelposXmas && moveJoystick.guiTexture.pixelInset.y >= pixelposYmenos && moveJoystick.guiTexture.pixelInset.y <= pixelposYmas) {
						Snake.animation.Play("walknormal", PlayMode.StopAll);
					}
					else {
						Snake.animation.Play("run", PlayMode.StopAll);
					}
				}

				if (ShootJoystick.IsFingerDown() && !agachado) {
					menu.box = false;
					if (!disparando && !stop && !pegando) {
						if (menu.arma == 1) {
							// StartCoroutine runs the coroutine up to its first yield before the
							// decrement below. With one bullet left, disparandofunction still sees
							// 1 and plays the shot sound, then the count drops to 0.
							if (menu.balaspistola != 0) {
								Rigidbody rigidbody = (Rigidbody) UnityEngine.Object.Instantiate(projectile, pistola.transform.position, transform.rotation);
								rigidbody.velocity = pistola.transform.TransformDirection(Vector3.forward * speedbala);
								StartCoroutine(disparandofunction());
								menu.balaspistola--;
								disparando = true;
							}
							else {
								// An empty weapon still starts the cooldown, which plays the empty
								// click and animation.
								StartCoroutine(disparandofunction());
								disparando = true;
							}
						}

						if (menu.arma == 2) {
							if (menu.balasmetralleta != 0) {
								Rigidbody rigidbody2 = (Rigidbody) UnityEngine.Object.Instantiate(projectile, pistola.transform.position, transform.rotation);
								rigidbody2.velocity = pistola.transform.TransformDirection(Vector3.forward * speedbala);
								StartCoroutine(disparandometralletafunction());
								menu.balasmetralleta--;
								disparando = true;
							}
							else {
								StartCoroutine(disparandometralletafunction());
								disparando = true;
							}
						}

						// The stinger fires from the first-person camera only when it has
						// missiles, and it has no empty click.
						if (menu.arma == 3 && menu.balasstinger != 0) {
							Rigidbody rigidbody3 = (Rigidbody) UnityEngine.Object.Instantiate(projectilemisil, cameraprimera.transform.position, transform.rotation);
							rigidbody3.velocity = cameraprimera.transform.TransformDirection(Vector3.forward * speedmisil);
							StartCoroutine(disparandoriflefunction());
							menu.balasstinger--;
							disparando = true;
						}
					}
				}

				// canJump is rearmed only after the rotate finger lifts, so a held double tap
				// jumps once. The take-off makes up for the constant downward push added below, so
				// the player leaves the ground at jumpSpeed.
				if (!rotateJoystick.IsFingerDown()) {
					canJump = true;
				}

				if (canJump && rotateJoystick.tapCount == 2 && moveJoystick.IsFingerDown()) {
					velocity = character.velocity;
					velocity.y = jumpSpeed - Physics.gravity.y;
					canJump = false;
				}
			}
			else {
				// In the air, stored velocity gathers gravity each frame, and steering is cut to
				// inAirMultiplier (0.25 by default).
				velocity.y += Physics.gravity.y * Time.deltaTime;
				vector.x *= inAirMultiplier;
				vector.z *= inAirMultiplier;
			}

			vector += velocity;
			vector += Physics.gravity;
			// All terms are per-second velocities, so they are turned into this frame's
			// displacement before Move.
			vector *= Time.deltaTime;
			character.Move(vector);
			if (character.isGrounded) {
				// Clearing velocity on landing keeps a finished jump or fall from carrying into
				// later frames.
				velocity = Vector3.zero;
			}

			FaceMovementDirection();
			Vector2 cameraTurn = rotateJoystick.position;
			cameraTurn.x *= rotationSpeed.x;
			cameraTurn.y *= rotationSpeed.y;
			cameraTurn *= Time.deltaTime;
			// Yaw turns around the world up axis so it stays level whatever the pitch, and pitch
			// turns around the pivot's own x axis. A full stick at the default rotationSpeed yaws
			// 50 degrees per second.
			cameraPivot.Rotate(0, cameraTurn.x, 0, Space.World);
			cameraPivot.Rotate(cameraTurn.y, 0, 0);
		}
	}

	/// <summary>
	/// The sound and animation depend on whether the pistol has ammo, and the cooldown is 0.5
	/// seconds.
	/// </summary>
	public virtual System.Collections.IEnumerator disparandofunction()
	{
		if (menu.balaspistola != 0) {
			Snake.animation.Play("Shoot", PlayMode.StopAll);
			AudioSource.PlayClipAtPoint(disparosupresorsound, transform.position);
		}
		else {
			AudioSource.PlayClipAtPoint(nodisparosound, transform.position);
			Snake.animation.Play("shootsin", PlayMode.StopAll);
		}

		yield return new WaitForSeconds(0.5F);
		disparando = false;
	}

	public virtual System.Collections.IEnumerator disparandometralletafunction()
	{
		if (menu.balasmetralleta != 0) {
			AudioSource.PlayClipAtPoint(disparosound, transform.position);
			Snake.animation.Play("metralleta", PlayMode.StopAll);
			// A loaded machine-gun burst raises the alarm, and contando makes Alarma start its 20
			// second countdown.
			Alarma.halarma = true;
			Alarma.contando = true;
		}
		else {
			AudioSource.PlayClipAtPoint(nodisparosound, transform.position);
			Snake.animation.Play("metralletasin", PlayMode.StopAll);
		}

		yield return new WaitForSeconds(0.1F);
		disparando = false;
	}

	public virtual System.Collections.IEnumerator disparandoriflefunction()
	{
		AudioSource.PlayClipAtPoint(disparosound, transform.position);
		yield return new WaitForSeconds(2);
		disparando = false;
	}

	public virtual System.Collections.IEnumerator pegandofunction()
	{
		Snake.animation.Play("punch1", PlayMode.StopAll);
		yield return new WaitForSeconds(0.7F);
		pegando = false;
	}

	/// <summary>
	/// Unity runs a collision handler that returns IEnumerator as a coroutine, so the waits below
	/// delay only this hit's recovery. No hit counts once toques reaches 0.
	/// </summary>
	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision collision)
	{
		if (contadorvidas.toques != 0) {
			// A "culata" hit is ignored while already stopped. It costs one life and locks the
			// player for 2.3 seconds in total.
			if (collision.gameObject.tag == "culata" && !stop) {
				stop = true;
				if (menu.arma == 3) {
					menu.arma = 1;
				}

				pared = false;
				Snake.animation.Play("die2", PlayMode.StopAll);
				contadorvidas.toques--;
				yield return new WaitForSeconds(1.5F);
				Snake.animation.Play("levanta", PlayMode.StopAll);
				yield return new WaitForSeconds(0.8F);
				pared = false;
				stop = false;
			}

			if (collision.gameObject.tag == "balaenemy") {
				// A roll (the "jump" animation) dodges enemy bullets. Other "balaenemy" hits cost
				// a life even while stop is set.
				if (Snake.animation.IsPlaying("jump")) {
					yield return new WaitForSeconds(0);
				}
				else {
					stop = true;
					menu.box = false;
					if (!agachado) {
						Snake.animation.Play("die1", PlayMode.StopAll);
					}
					else {
						Snake.animation.Play("dieagachado", PlayMode.StopAll);
					}

					contadorvidas.toques--;
					yield return new WaitForSeconds(1);
					stop = false;
				}
			}

			if (collision.gameObject.tag == "Enemy") {
				menu.box = false;
			}
		}
	}

	/// <summary>
	/// Clearing ahorca first means the next punch is a plain one unless another script sets it
	/// again.
	/// </summary>
	public virtual System.Collections.IEnumerator ahorcafunction()
	{
		ahorca = false;
		stop = true;
		Snake.animation.Play("ahorcar", PlayMode.StopAll);
		yield return new WaitForSeconds(2);
		stop = false;
	}

	public virtual System.Collections.IEnumerator rodarfunction()
	{
		menu.box = false;
		Snake.animation.Play("jump", PlayMode.StopAll);
		yield return new WaitForSeconds(1.3F);
		rodar = false;
	}

	public virtual System.Collections.IEnumerator seagacha()
	{
		if (agachado) {
			stop = true;
			Snake.animation.Play("selevanta", PlayMode.StopAll);
			yield return new WaitForSeconds(1);
			stop = false;
			// Standing lifts the transform one unit, the same amount the controller height grows
			// from 1 to 2 once agachado clears.
			float raisedY = transform.position.y + 1;
			Vector3 position = transform.position;
			position.y = raisedY;
			transform.position = position;
			agachado = false;
		}
		else {
			stop = true;
			Snake.animation.Play("seagacha", PlayMode.StopAll);
			yield return new WaitForSeconds(1);
			stop = false;
			agachado = true;
		}
	}

	public virtual void Main()
	{
	}
}
