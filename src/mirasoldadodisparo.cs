using UnityEngine;

/// <summary>
/// Turns the player to this trigger's facing while the shoot joystick is held, except with the
/// first-person launcher.
/// </summary>
public class mirasoldadodisparo : MonoBehaviour {
	
	public Joystick ShootJoystick;
	//Declaracion de Snake para saber sus variables
	public GameObject Snake;
	
	void  OnTriggerStay  ( Collider other  )  {
		if(other.tag == "Player" && ShootJoystick.IsFingerDown() && menu.arma != 3)
		{
			Snake.transform.rotation = transform.rotation;
		}
	}
	
	
	
}
