using UnityEngine;

/// <summary>
/// Bar values of stage 1, set by controlador and enemy: vida and vida3 are the player's
/// health and energy, vida2 and vida9 what the enemy has lost of each.
/// </summary>
public class barravida : MonoBehaviour {

	public static float vida, vida2, vida3, vida9, vidadec, energiadec;
}
