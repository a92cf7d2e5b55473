using UnityEngine;

/// <summary>
/// Component on the network player clones that Pausem switches on and off.
/// </summary>
[System.Serializable]
public class Lookmulti 
	: MonoBehaviour {

} // class Lookmulti
