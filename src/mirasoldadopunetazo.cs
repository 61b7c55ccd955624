using UnityEngine;

/// <summary>
/// Turns the player to this trigger's facing while the punch joystick is held.
/// </summary>
public class mirasoldadopunetazo : MonoBehaviour {
	
	public Joystick PunchJoystick;
	//Declaracion de Snake para saber sus variables
	public GameObject Snake;
	
	void  OnTriggerStay  ( Collider other  )  {
		if(other.tag == "Player" && PunchJoystick.IsFingerDown())
		{
			Snake.transform.rotation = transform.rotation;
		}
	}
	
	
	
}
