using UnityEngine;

/// <summary>
/// The control mode: sy is true for swipe shots, false for the joypad.
/// </summary>
[System.Serializable]
public class Onar 
	: MonoBehaviour {

	[System.NonSerialized]
	public static bool sy;

} // class Onar
