/*
 * Sets this object's texture once, in Awake, to one of nine racket textures from Resources chosen
 * by Racquet.racquet from 1 to 9. Any other value leaves the texture unchanged. Since it runs only
 * at Awake, a later change of Racquet.racquet does not update this object.
 */
using UnityEngine;

[System.Serializable]
public class Racchettascelta 
	: MonoBehaviour {

	public virtual void Awake () {
		if (Racquet.racquet == 1)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_yellow");
		if (Racquet.racquet == 2)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_green");
		if (Racquet.racquet == 3)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_pink");
		if (Racquet.racquet == 4)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_purple");
		if (Racquet.racquet == 5)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_red");
		if (Racquet.racquet == 6)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_ocean");
		if (Racquet.racquet == 7)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_blue");
		if (Racquet.racquet == 8)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_white");
		if (Racquet.racquet == 9)
			renderer.material.mainTexture = (Texture)Resources.Load("tennis_racket_black");
	}

} // class Racchettascelta
