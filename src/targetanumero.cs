/*
 * Works like the fixed-level card pickups, but the level written to menu.targeta comes from
 * numero.
 */
using UnityEngine;

public class targetanumero : MonoBehaviour {

	//SONIDO
	public AudioClip sound;
	public int numero;
	
	void OnTriggerEnter  ( Collider other  )  {
		if(other.tag == "Player")
		{	
			
			menu.targeta = numero;
			
			AudioSource.PlayClipAtPoint(sound, transform.position);
			
			Destroy(gameObject);
		}
	}
}
