using UnityEngine;

/// <summary>
/// The touch pad that moves the player; Charge1 reads its direction and the pad's force and angle.
/// </summary>
[System.Serializable]
public class JoystickCircle 
	: MonoBehaviour {

	[System.NonSerialized]
	public static Vector2 outputXY;
	public float outputForce;
	public float outputAngleRad;

} // class JoystickCircle
