using UnityEngine;

/// <summary>
/// The serve, enabled on the player while serving; lancio is the toss state, 3 when the ball is to be hit.
/// </summary>
[System.Serializable]
public class Servizio 
	: MonoBehaviour {

	[System.NonSerialized]
	public static int lancio;

} // class Servizio
