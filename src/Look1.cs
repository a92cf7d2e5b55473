using UnityEngine;

/// <summary>
/// Component on each player model that Charge1 switches on and off.
/// </summary>
[System.Serializable]
public class Look1 
	: MonoBehaviour {

} // class Look1
