using UnityEngine;

/// <summary>
/// Who hit the ball last: colpita0 the opponent, colpita1 the player.
/// </summary>
[System.Serializable]
public class Interact 
	: MonoBehaviour {

	[System.NonSerialized]
	public static bool colpita0;
	[System.NonSerialized]
	public static bool colpita1;

} // class Interact
