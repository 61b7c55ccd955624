using UnityEngine;

/// <summary>
/// The player's lives, read and lowered by the player, the guards, the HUD and the overlay. 20 is the
/// full bar.
/// </summary>
public class contadorvidas : MonoBehaviour {

	public static int toques = 20;
}
