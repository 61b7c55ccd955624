/*
 * When a Player enters, sets menu.targeta to 1, replacing any higher level, plays sound, and
 * self-destructs.
 */
using UnityEngine;

public class targeta1 : MonoBehaviour {

	//SONIDO
	public AudioClip sound;
	
	void OnTriggerEnter  ( Collider other  )  {
		if(other.tag == "Player")
		{	
			
			menu.targeta = 1;
			
			AudioSource.PlayClipAtPoint(sound, transform.position);
			
			Destroy(gameObject);
		}
	}
}
