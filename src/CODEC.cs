/*
 * Runs the codec screen, a timed message overlay. Start copies the level's message, display time
 * and talking object into statics. OnGUI toggles the static codecbutton through its CODEC and EXIT
 * buttons, and Update reacts to that flag by swapping the player controls for the codec objects
 * and starting one timer per opening.
 */
using System;
using UnityEngine;

[Serializable]
public class CODEC : MonoBehaviour
{
	public GameObject ControlPlayer;

	public GameObject codec;

	[NonSerialized]
	public static bool codecbutton;

	public GUIStyle CodecBUTTONStyle;

	public GUIStyle CodecEXITStyle;

	public GUIStyle CodecStyle;

	public bool bla1cuenta;

	[NonSerialized]
	public static string escrito;

	[NonSerialized]
	public static float tiempocodec;

	public GameObject puntodemira;

	[NonSerialized]
	public static GameObject bla;

	/// <summary>
	/// The level's message, time and talking object, set in the editor and handed to the statics
	/// when the level starts.
	/// </summary>
	public string escritonivel;

	public float tiemponivel;

	public GameObject blanivel;

	public virtual void Start()
	{
		// Start must run before Update's closed branch uses bla, because bla is null until this
		// copy is made.
		escrito = escritonivel;
		tiempocodec = tiemponivel;
		bla = blanivel;
	}

	public virtual void Update()
	{
		if (codecbutton) {
			// Opening the codec drops the stinger (arma 3) back to the pistol and hides its
			// crosshair.
			if (menu.arma == 3) {
				puntodemira.active = false;
				menu.arma = 1;
			}

			ControlPlayer.SetActiveRecursively(false);
			codec.SetActiveRecursively(true);
			// bla1cuenta keeps repeated frames from starting more timers. Only the finished
			// coroutine resets it.
			if (!bla1cuenta) {
				bla1cuenta = true;
				StartCoroutine(bla1funcion());
			}
		}

		if (!codecbutton) {
			ControlPlayer.SetActiveRecursively(true);
			codec.SetActiveRecursively(false);
			bla.SetActiveRecursively(false);
		}
	}

	public virtual void OnGUI()
	{
		int width = Screen.width;
		int height = Screen.height;
		// The CODEC button is one seventh of the screen wide and sits 2.75 widths in. For example,
		// a 1400x800 screen gives a 200x80 button at x 550.
		int buttonWidth = width / 7;
		int buttonHeight = height / 10;
		if (codecbutton) {
			GUI.Box(new Rect(0, Screen.height - 100, 350, 100), escrito, CodecStyle);
			if (GUI.Button(new Rect(0, 0, 120, 80), "EXIT", CodecEXITStyle)) {
				codecbutton = false;
			}
		}

		if (!codecbutton) {
			if (GUI.Button(new Rect(buttonWidth * 2.75f, 0, buttonWidth, buttonHeight), "CODEC", CodecBUTTONStyle)) {
				codecbutton = true;
			}
		}
	}

	/// <summary>
	/// The coroutine shows the talking object, waits tiempocodec seconds and then closes the codec
	/// itself. If EXIT is pressed first, it still finishes its wait before clearing bla1cuenta.
	/// </summary>
	public virtual System.Collections.IEnumerator bla1funcion()
	{
		if (codecbutton) {
			bla.SetActiveRecursively(true);
			yield return new WaitForSeconds(tiempocodec);
			bla1cuenta = false;
			codecbutton = false;
		}
	}

	public virtual void Main()
	{
	}
}
