/*
 * When a Player enters, sets menu.targeta to 2, replacing any higher level, plays sound, and
 * self-destructs.
 */
using UnityEngine;

public class targeta2 : MonoBehaviour {

	//SONIDO
	public AudioClip sound;
	
	void OnTriggerEnter  ( Collider other  )  {
		if(other.tag == "Player")
		{	
			
			menu.targeta = 2;
			
			AudioSource.PlayClipAtPoint(sound, transform.position);
			
			Destroy(gameObject);
		}
	}
}
