using UnityEngine;

/// <summary>
/// The shot button: pressed while held, increasing while the power charges, thePower the charge, swipeangle the
/// swipe's direction in swipe mode.
/// </summary>
[System.Serializable]
public class Joystick1 
	: MonoBehaviour {

	[System.NonSerialized]
	public static bool increasing;
	[System.NonSerialized]
	public static bool pressed;
	[System.NonSerialized]
	public static float thePower;
	[System.NonSerialized]
	public static Vector2 swipeangle;

} // class Joystick1
