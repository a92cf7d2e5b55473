using UnityEngine;

/// <summary>
/// Component on the player that Charge1 switches back on once a shot is over.
/// </summary>
[System.Serializable]
public class FirstPersonControl 
	: MonoBehaviour {

} // class FirstPersonControl
