using UnityEngine;

/// <summary>
/// The power bar on the object tagged "Powerbar"; valuer is what it shows.
/// </summary>
[System.Serializable]
public class EnergyBar 
	: MonoBehaviour {

	[System.NonSerialized]
	public static float valuer;

} // class EnergyBar
