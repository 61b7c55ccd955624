using UnityEngine;

/// <summary>
/// Pins this object at the world origin every frame, overriding any other movement.
/// </summary>
public class quieto : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	transform.position = Vector3.zero;
	}
}
