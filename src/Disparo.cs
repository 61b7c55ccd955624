/*
 * Lets an enemy shoot at the player while the player stays inside this trigger and the global
 * alarm is on. disparoact keeps one firing cycle at a time. Each cycle waits, rechecks the player,
 * fires a projectile and pauses the parent's seguir movement for half a second.
 */
using System;
using UnityEngine;

[Serializable]
public class Disparo : MonoBehaviour
{
	public Rigidbody projectile;

	public int speed = 20;

	public GameObject enemy;

	public GameObject enemypadre;

	public GameObject enemyhijo;

	public bool disparoact;

	public AudioClip disparosound;

	public float tiempodisparo = 1F;

	public virtual void OnTriggerStay(Collider other)
	{
		// A second trigger frame cannot start another cycle until the running one clears
		// disparoact.
		if (other.tag == "Player" && contadorvidas.toques != 0 && Alarma.halarma && !CameraRelativeControl.stop && !disparoact) {
			disparoact = true;
			StartCoroutine(disparo());
		}
	}

	public virtual System.Collections.IEnumerator disparo()
	{
		if (!CODEC.codecbutton && disparoact) {
			yield return new WaitForSeconds(tiempodisparo);
			// A shot is cancelled if the player was knocked down or punching when the first wait
			// ends.
			if (!CameraRelativeControl.stop && !CameraRelativeControl.pegando) {
				Rigidbody clone = (Rigidbody) UnityEngine.Object.Instantiate(projectile, enemy.transform.position, enemy.transform.rotation);
				AudioSource.PlayClipAtPoint(disparosound, transform.position);
				clone.velocity = enemy.transform.TransformDirection(Vector3.forward * speed);
				seguir Enemyscript = (seguir) enemypadre.GetComponent(typeof(seguir));
				Enemyscript.stop = true;
				enemyhijo.animation.Play("shoot", PlayMode.StopAll);
				yield return new WaitForSeconds(0.5F);
				Enemyscript.stop = false;
				// The second wait spaces the shots. For example, with tiempodisparo 1, shots come
				// at most every 2.5 seconds.
				yield return new WaitForSeconds(tiempodisparo);
				disparoact = false;
			}
			else {
				disparoact = false;
			}
		}
		else {
			// Every branch clears disparoact, so the trigger can re-arm whether or not a shot
			// fired.
			disparoact = false;
		}
	}

	public virtual void Main()
	{
	}
}
