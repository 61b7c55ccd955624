/*
 * Checks for a Player entering or leaving the trigger; neither check changes anything.
 */
using UnityEngine;

public class triguerarrastra : MonoBehaviour {
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
		}
		
	}
}
