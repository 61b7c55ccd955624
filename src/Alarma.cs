/*
 * Tracks a global alarm held in two static flags that other scripts set. While the alarm is on,
 * Update turns off the radar camera, swaps to the alarm music and spawns a reinforcement, and a
 * coroutine clears the alarm after 20 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Alarma : MonoBehaviour
{
	[NonSerialized]
	public static bool contando;

	[NonSerialized]
	public static bool halarma;

	public Camera cameraradar;

	public AudioClip music1;

	public AudioClip music2;

	public GameObject soldadorefuerzo;

	public GameObject aparicion;

	public virtual void Awake()
	{
		halarma = false;
	}

	public virtual void Update()
	{
		if (Alarma.contando) {
			StartCoroutine(contandofunction());
			contando = false;
		}

		if (contadorvidas.toques <= 0) {
			halarma = false;
		}

		if (halarma) {
			cameraradar.active = false;
			// The clip check lets this branch run once per alarm. After the swap to music2 it no
			// longer matches, so only one reinforcement spawns.
			if (audio.clip == music1) {
				audio.Stop();
				audio.clip = music2;
				audio.Play();
				UnityEngine.Object.Instantiate(soldadorefuerzo, aparicion.transform.position, soldadorefuerzo.transform.rotation);
			}
		}
		else {
			contando = false;
			cameraradar.active = true;
			// The clip is only assigned and not played, which re-arms the music1 check for the
			// next alarm.
			audio.clip = music1;
		}
	}

	public virtual System.Collections.IEnumerator contandofunction()
	{
		if (halarma) {
			yield return new WaitForSeconds(20);
			halarma = false;
		}
	}

	public virtual void Main()
	{
	}
}
