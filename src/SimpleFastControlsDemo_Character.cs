using UnityEngine;

/// <summary>
/// Shared state of the shooter's player: weapon, credits, life, deaths and counters that the shop,
/// the collisions, the enemies and the HUD texts read and write.
/// </summary>
public class SimpleFastControlsDemo_Character : MonoBehaviour {

	public static int Arma;
	public static int creditos;
	public static string textarma;
	public static string msgerror;
	// life starts full; colisionplayer takes each hit from it and refills it on death.
	public static float life = 1.0f;
	public static int machine;
	public static bool perdio;
	public static bool gano;
	public static bool golpeado;
	public static bool golpeado2;
	public static bool adactivado;
	public static bool adactivado2;
	public static bool activaimpacto;
	public static int aliens;
	public static int bomb;
	public static int llaves;
}
