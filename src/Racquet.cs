using UnityEngine;

/// <summary>
/// The chosen racket colour, 1 to 9.
/// </summary>
[System.Serializable]
public class Racquet 
	: MonoBehaviour {

	[System.NonSerialized]
	public static int racquet = 1;

} // class Racquet
