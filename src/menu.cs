/*
 * Drives the on-screen weapon and item HUD with Unity's immediate-mode GUI and switches the player
 * between a third-person and a first-person control setup. Start loads per-level ammo and ration
 * counts into static counters that other scripts can read. Update spends a ration automatically
 * when hits run low. OnGUI is skipped entirely while CODEC.codecbutton is set; otherwise it draws
 * the current weapon and item and opens either of two pause menus, which freeze time until a
 * choice is made.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	
	/// <summary>
	/// Set by the ARMS button; while true, OnGUI keeps Time.timeScale at 0 and draws the weapon
	/// choices.
	/// </summary>
	public bool pause;
	/// <summary>
	/// Plays the same role as pause, but for the ITEMS button and the item choices; the two flags
	/// are toggled independently.
	/// </summary>
	public bool pauseITEM;

//SONIDO
	public AudioClip vidasound;

public AudioClip cosa;

/// <summary>
/// True only after BOX is picked in the item menu; showing or picking item 1 or 3 clears it.
/// </summary>
public static bool box;
//Estilos de los botones o cuadros
public GUIStyle TARGETStyle;
public GUIStyle MENUStyle;
public GUIStyle SOCOMStyle;
public GUIStyle FAMAStyle;
public GUIStyle BOXStyle;
public GUIStyle RATIONStyle;
public GUIStyle STINGERStyle;

/// <summary>
/// Selected weapon: 1 and 2 use the third-person setup, 3 the first-person one. Because it is
/// static and Start does not touch it, it keeps whatever value it already had.
/// </summary>
public static int arma = 1;
/// <summary>
/// Selected item: 1 shows targeta, 2 shows BOX, 3 shows rations and lets Update spend them.
/// </summary>
public static int item = 1;
public static int balaspistola;
public static int balasmetralleta;
public static int balasstinger;
public static int ration;
//MUNICION Y RATIONS DEL NIVEL, copiadas a los contadores al empezar
public int balaspistolanivel;
public int balasmetralletanivel;
public int balasstingernivel;
public int rationnivel;
/// <summary>
/// Card level held. The pickup scripts set it, and puertaautomatica compares it with a door's
/// levelpuerta.
/// </summary>
public static int targeta;

//CAMARAS
public GameObject cameratercera;
public GameObject cameraprimera;

//JOYSTICKS
public Joystick moveyostic;
public Joystick punoyostic;
public GameObject puntodemira;
public Joystick rotateprimerayostic;
public Joystick rotatetercerayostic;
public Joystick moveprimerayostic;

//Transparencia del Fondo del Pause
public GameObject transparencia;

//Declaracion de la Camara Jugador
public GameObject Playerjugador;
	



	void Start ()
	{
		// Only these four counters are reset here; arma, item and targeta are left as they are.
		balaspistola = balaspistolanivel;
		balasmetralleta = balasmetralletanivel;
		balasstinger = balasstingernivel;
		ration = rationnivel;
	}

	void Update ()
	{
		if (CODEC.codecbutton) {
			// Hides the crosshair while the codec is open. OnGUI draws nothing in that state, so
			// the weapon blocks that normally set the crosshair do not run.
			puntodemira.active =false;
		}





		//UTILIZACION DE LAS RATIONS
		if(item == 3 && ration >=1 && contadorvidas.toques <= 2)
		{
			// Runs on its own whenever the ration item is selected and toques is 2 or less.
			// Example: toques 2 and ration 1 give toques 20 and ration 0. Because toques is then
			// above 2, only one ration is spent per drop, and none once ration reaches 0.
			AudioSource.PlayClipAtPoint(vidasound, transform.position);
			contadorvidas.toques = 20;
			ration --;
		}
	
	}
	
	void OnGUI () 
	{
		
		//CAMBIO DE ATRIBUTOS
		if(!CODEC.codecbutton)
		{
		// Layout unit: at 1100x900, w=200 and h=200. Weapons sit in the column at x=0 and items in
		// the column at x=w, with menu rows at y=h, 2h and 3h.
		int sw = Screen.width;
		int sh = Screen.height;
		
		float w = sw/5.5f;
		float h = sh/4.5f;
		
		
		
		//CAJA DEL ARMA QUE ESTAS UTILIZANDO
		if(arma == 1)
		{
			// The ARMS button drawn later at (20,0) overlaps this box and is drawn on top. Camera,
			// joystick and controller state are rewritten on every GUI call, not only when arma
			// changes.
			GUI.Box (new Rect (0, 0, w, h),"SOCCOM  :"+balaspistola, SOCOMStyle);
			cameratercera.GetComponent<Camera>().enabled = true;
			cameraprimera.GetComponent<Camera>().enabled = false;
			moveyostic.enabled =true;
			punoyostic.enabled = true;
			rotatetercerayostic.enabled = true;
			puntodemira.active = false;
			moveprimerayostic.enabled =false;
			rotateprimerayostic.enabled =false;
			CameraRelativeControl.primerapersona = false;
			Playerjugador.GetComponent<FirstPersonControl>().enabled = false;
			
		}
		
		if(arma == 2)
		{
			GUI.Box (new Rect (0, 0, w, h),"FA-MAS :"+balasmetralleta, FAMAStyle);
			
			cameratercera.GetComponent<Camera>().enabled = true;
			cameraprimera.GetComponent<Camera>().enabled = false;
			moveyostic.enabled =true;
			punoyostic.enabled = true;
			moveprimerayostic.enabled =false;
			puntodemira.active = false;
			rotatetercerayostic.enabled = true;
			rotateprimerayostic.enabled =false;
			CameraRelativeControl.primerapersona = false;
			Playerjugador.GetComponent<FirstPersonControl>().enabled = false;
		}
		
		if(arma == 3)
		{
			// Only this branch enables the first-person camera, its move and look joysticks, the
			// crosshair and FirstPersonControl, and it disables punching.
			cameratercera.GetComponent<Camera>().enabled = false;
			cameraprimera.GetComponent<Camera>().enabled = true;
			moveyostic.enabled =false;
			rotateprimerayostic.enabled = true;
			rotatetercerayostic.enabled = false;
			moveprimerayostic.enabled =true;
			punoyostic.enabled = false;
			puntodemira.active = true;
			CameraRelativeControl.primerapersona = true;
			Playerjugador.GetComponent<FirstPersonControl>().enabled = true;
			
			GUI.Box(new Rect(0,0,w,h),"STINGER :"+ balasstinger, STINGERStyle);
			
				}
		
		
		
		else
		{
		// This else belongs to the arma == 3 test, so it also runs for arma 1 and 2 after their
		// own block and repeats the third-person setup. It zeroes the x and z components of the
		// first-person camera's rotation, reading the rotation back before each write.
		Quaternion re = cameraprimera.transform.rotation;
		re.x = 0;
		cameraprimera.transform.rotation= re;
		
		Quaternion ry = cameraprimera.transform.rotation;
		ry.z = 0;
		cameraprimera.transform.rotation= ry;
		
		cameratercera.GetComponent<Camera>().enabled = true;
		cameraprimera.GetComponent<Camera>().enabled = false;
		rotatetercerayostic.enabled = true;
		moveprimerayostic.enabled =false;
		moveyostic.enabled =true;
		rotateprimerayostic.enabled =false;
		punoyostic.enabled = true;
		puntodemira.active = false;
		CameraRelativeControl.primerapersona = false;
		Playerjugador.GetComponent<FirstPersonControl>().enabled = false;
		
		
		
		}
		
		
		
		
		
		
		
		
		
		
		// The item box is drawn first and the ITEMS button at the same rect after it, so the
		// button covers the box.
		if(item == 1)
		{
			
			GUI.Box (new Rect (w, 0, w, h),"Target Lv ;"+targeta, TARGETStyle);
			box = false;
		}
		
		
		if(item == 2)
		{	
			GUI.Box (new Rect (w, 0, w, h),"BOX", BOXStyle);
		}
		
		if(item == 3)
		{
			GUI.Box (new Rect (w, 0, w, h),"RATIONS :"+ration, RATIONStyle);
			box = false;
		}
		
		//BOTÓN DE ACCIÓN PARA CAMBIAR DE ITEM
		if(GUI.Button(new Rect (w, 0, w, h), "ITEMS", MENUStyle))
		{
			// Opening the menu only shows the backdrop and locks movement; the time freeze is
			// applied below on every GUI call while pauseITEM is true.
			AudioSource.PlayClipAtPoint(cosa, transform.position);
			if(!pauseITEM)
			{
				transparencia.active = true;
				moveyostic.enabled =false;
				pauseITEM = true;
			}
			
			else
			{
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pauseITEM = false;
			}
			
		}
		
		if(pauseITEM)
		{
			// Reapplied on every GUI call, so time stays frozen until a choice or the ITEMS button
			// sets it back to 1.
			Time.timeScale = 0;
			
			//BOTÓN PARA ELEGIR ENTRE LOS DIFERENTES ITEMS
			if(GUI.Button(new Rect (w, h, w, h), "BOX", BOXStyle))
			{
				
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				box = true;
				// Each choice sets box and item, then closes the menu exactly as the ITEMS toggle
				// does.
				item = 2;
				
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pauseITEM = false;
			}
			
			if(GUI.Button(new Rect (w, h*2, w, h), "RATIONS :"+ration, RATIONStyle))
			{
				
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				box = false;
				item = 3;
				
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pauseITEM = false;
			}
			
			
			if(GUI.Button(new Rect (w, h*3, w, h), "Target Lv ;"+targeta, TARGETStyle))
			{
				
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				box = false;
				item = 1;
				
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pauseITEM = false;
			}
		}
		
		
		//BOTÓN DE ACCIÓN PARA  PAUSAR EL JUEGO	
		if(GUI.Button(new Rect (20, 0, w, h), "ARMS", MENUStyle))
		{
			AudioSource.PlayClipAtPoint(cosa, transform.position);
			if(!pause)
			{
				transparencia.active = true;
				moveyostic.enabled =false;
				pause = true;
			}
			
			else
			{
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pause = false;
			}
			
		}
		
		if(pause)
		{
			// Applies the same freeze as the item menu, driven by pause.
			Time.timeScale = 0;
			
			if(GUI.Button(new Rect (0, h, w, h), "SOCCOM  :"+balaspistola, SOCOMStyle))
			{
				
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				arma = 1;
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pause = false;
			}
			
			if(GUI.Button(new Rect (0, h*2, w, h), "FA-MAS :"+balasmetralleta,FAMAStyle))
			{
			
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				arma = 2;
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pause = false;
			}
			
			
			// The && short-circuits, so with no stinger ammo GUI.Button is never called, the
			// STINGER row is not drawn, and arma 3 cannot be chosen.
			if(balasstinger >= 1 && GUI.Button(new Rect (0, h*3, w, h), "STINGER :"+balasstinger, STINGERStyle))
			{
				
				AudioSource.PlayClipAtPoint(cosa, transform.position);
				
				arma = 3;
				Time.timeScale = 1;
				transparencia.active = false;
				moveyostic.enabled =true;
				pause = false;
			}
		}
		
		}
		
		
	}
}
