using UnityEngine;

/// <summary>
/// A bounce counter; Charge1 resets rimbalzo on every hit.
/// </summary>
[System.Serializable]
public class Dentro1 
	: MonoBehaviour {

	[System.NonSerialized]
	public static int rimbalzo;

} // class Dentro1
