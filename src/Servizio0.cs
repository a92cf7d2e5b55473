using UnityEngine;

/// <summary>
/// The opponent's serve toss; Charge1 clears lancio on every hit.
/// </summary>
[System.Serializable]
public class Servizio0 
	: MonoBehaviour {

	[System.NonSerialized]
	public static bool lancio;

} // class Servizio0
