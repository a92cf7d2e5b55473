using UnityEngine;

/// <summary>
/// The camera's follow on the player: Charge1 sets damping on each hit, Pause sets the target.
/// </summary>
[System.Serializable]
public class Look 
	: MonoBehaviour {

	[System.NonSerialized]
	public static float damping;
	[System.NonSerialized]
	public static GameObject target;

} // class Look
