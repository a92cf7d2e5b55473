using UnityEngine;

/// <summary>
/// The opponent: told where the player's shot will bounce and where the player stood when hitting.
/// </summary>
[System.Serializable]
public class AI 
	: MonoBehaviour {

	[System.NonSerialized]
	public static Vector3 posizionerimbalzo;
	[System.NonSerialized]
	public static Vector3 posizionepl1;

} // class AI
