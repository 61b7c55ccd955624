/*
 * Plays a door's open or close animation on every physics step that a Player or Enemy stays in the
 * trigger, opening only when menu.targeta reaches levelpuerta.
 */
using UnityEngine;

public class puertaautomatica : MonoBehaviour {
	
	//Declaracion de la Puerta con su Animacion
	public GameObject puerta;
	public int levelpuerta;
	
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Player")
		{	
			if(menu.targeta >= levelpuerta)
			{
				puerta.animation.Play("open", PlayMode.StopAll);
			}
			
			else
			{
				puerta.animation.Play("close", PlayMode.StopAll);
			}
		}
		
		// Enemies are checked against the player's card level too.
		if(other.tag == "Enemy")
		{	
			if(menu.targeta >= levelpuerta)
			{
				puerta.animation.Play("open", PlayMode.StopAll);
			}
			
			else
			{
				puerta.animation.Play("close", PlayMode.StopAll);
			}
		}
	}
}
