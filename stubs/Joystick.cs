// Stand-in for the engine's mobile-asset Joystick script, written from its callers in the game: a
// touch pad drawn by this object's GUITexture.
using System;
using UnityEngine;

[Serializable]
public class Joystick : MonoBehaviour
{
	/// <summary>
	/// The finger's offset from the pad's rest place over half the pad's size: -1 to 1 on each axis.
	/// </summary>
	public Vector2 position;

	/// <summary>
	/// The finger's tapCount while it is down, 0 once it lifts.
	/// </summary>
	public int tapCount;

	private Rect rest;

	private int finger = -1;

	public virtual void Start()
	{
		rest = guiTexture.pixelInset;
	}

	/// <summary>
	/// A touch that begins inside the pad takes it; while that finger is down the pad follows it,
	/// kept within half its size of its rest place.
	/// </summary>
	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (finger < 0 && touch.phase == TouchPhase.Began && guiTexture.pixelInset.Contains(touch.position)) {
				finger = touch.fingerId;
			}
			if (touch.fingerId == finger && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
				float halfWidth = rest.width / 2, halfHeight = rest.height / 2;
				Vector2 offset = new Vector2(Math.Clamp(touch.position.x - rest.x - halfWidth, -halfWidth, halfWidth), Math.Clamp(touch.position.y - rest.y - halfHeight, -halfHeight, halfHeight));
				guiTexture.pixelInset = new Rect(rest.x + offset.x, rest.y + offset.y, rest.width, rest.height);
				position = new Vector2(offset.x / halfWidth, offset.y / halfHeight);
				tapCount = touch.tapCount;
				return;
			}
		}
		if (finger >= 0) {
			LetGo();
		}
	}

	public virtual bool IsFingerDown()
	{
		return finger >= 0;
	}

	/// <summary>
	/// Switches the pad's object off and lets the finger go.
	/// </summary>
	public virtual void Disable()
	{
		gameObject.active = false;
		LetGo();
	}

	private void LetGo()
	{
		finger = -1;
		guiTexture.pixelInset = rest;
		position = Vector2.zero;
		tapCount = 0;
	}
}
