/*
 * Selects between two playable models, 1 and 2, restored from PlayerPrefs "Player" in Awake and
 * cycled by OnClick. Change puts the chosen model and racket on layer 0, the other on layer 1,
 * then saves the choice.
 */
using UnityEngine;

[System.Serializable]
public class Player 
	: MonoBehaviour {

	[System.NonSerialized]
	public static int player = 1;
	
	public GameObject racchettamale;
	public GameObject racchettafemale;
	
	public virtual void Awake() {
		
		if (PlayerPrefs.HasKey("Player"))
			player = PlayerPrefs.GetInt("Player");
		
	}
	
	public virtual void Start () {
		
		Change();
		
	}
	
	public virtual void OnClick ()  {
		
		player++;
		
		// Wraps after model 2: 3 is reset to 1.
		if (player == 3)
			player = 1;
		
		Change();
		

	}
	
	public virtual void Change () {
		
		if (player == 1) {
			GameObject.FindWithTag("Male01").layer = 0;
			racchettamale.layer = 0;
			
			GameObject.FindWithTag("Female").layer = 1;
			racchettafemale.layer = 1;
		}
		
		if (player == 2) {
			GameObject.FindWithTag("Male01").layer = 1;
			racchettamale.layer = 1;
			
			GameObject.FindWithTag("Female").layer = 0;
			racchettafemale.layer = 0;
		}
		
		PlayerPrefs.SetInt("Player", player);
		
	}
	
} // class Player
