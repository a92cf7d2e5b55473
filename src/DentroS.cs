using UnityEngine;

/// <summary>
/// A bounce counter for the serve; Charge1 resets rimbalzo on every hit.
/// </summary>
[System.Serializable]
public class DentroS 
	: MonoBehaviour {

	[System.NonSerialized]
	public static int rimbalzo;

} // class DentroS
