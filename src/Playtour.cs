/*
 * Fades a group of menu GUI textures out and back in. A touch ending on this texture while Tour is
 * enabled and at least half opaque sets fadingin. Each frame select lowers the alpha of Tour,
 * Exhibition, Game and Arrow1pl by half of deltaTime, so from 0.5 the fade takes about one second,
 * then disables them. fadingout re-enables three of them and raises alpha back to 0.5.
 */
using UnityEngine;

[System.Serializable]
public class Playtour 
	: MonoBehaviour {

	[System.NonSerialized]
	public static bool fadingin;
	[System.NonSerialized]
	public static bool fadingout;
	
	private GUITexture gui;

	public virtual void Start () {
		
		gui = (GUITexture)GetComponent(typeof(GUITexture));

	}
	
	public virtual void Update () {
		
		select();
		// This guard makes taps count only while Tour is visible, so a tap during a fade is
		// ignored.
		if (GameObject.Find("Tour").guiTexture.color.a >= 0.5f && GameObject.Find("Tour").guiTexture.enabled && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position))
					fadingin = true;
			}
		}

	}
	
	public virtual void select () {
		
		if (fadingin) {
			
			// The blue channel of this texture marks the state: 0 while fading out the menu, 0.5
			// while bringing it back.
			Color tint = guiTexture.color;
			tint.b = 0;
			guiTexture.color = tint;
			
			Color tour = GameObject.Find("Tour").guiTexture.color;
			tour.a -= Time.deltaTime/2;
			GameObject.Find("Tour").guiTexture.color = tour;
			
			Color exhibition = GameObject.Find("Exhibition").guiTexture.color;
			exhibition.a -= Time.deltaTime/2;
			GameObject.Find("Exhibition").guiTexture.color = exhibition;
			
			Color game = GameObject.Find("Game").guiTexture.color;
			game.a -= Time.deltaTime/2;
			GameObject.Find("Game").guiTexture.color = game;
			
			Color arrow1pl = GameObject.Find("Arrow1pl").guiTexture.color;
			arrow1pl.a -= Time.deltaTime/2;
			GameObject.Find("Arrow1pl").guiTexture.color = arrow1pl;
			
			// Tour's alpha decides when the fade ends; all four textures are disabled together and
			// the flag is cleared so the fade stops.
			if (GameObject.Find("Tour").guiTexture.color.a <= 0) {
				GameObject.Find("Tour").guiTexture.enabled = false;
				GameObject.Find("Exhibition").guiTexture.enabled = false;
				GameObject.Find("Game").guiTexture.enabled = false;
				GameObject.Find("Arrow1pl").guiTexture.enabled = false;
				fadingin = false;
			}
		}
		
		if (fadingout) {
			
			Color tint = guiTexture.color;
			tint.b = 0.5f;
			guiTexture.color = tint;
			
			// Arrow1pl is not re-enabled here, so it stays hidden after the menu returns.
			GameObject.Find("Tour").guiTexture.enabled = true;
			GameObject.Find("Exhibition").guiTexture.enabled = true;
			GameObject.Find("Game").guiTexture.enabled = true;
			
			Color tour = GameObject.Find("Tour").guiTexture.color;
			tour.a += Time.deltaTime/2;
			GameObject.Find("Tour").guiTexture.color = tour;
			
			Color exhibition = GameObject.Find("Exhibition").guiTexture.color;
			exhibition.a += Time.deltaTime/2;
			GameObject.Find("Exhibition").guiTexture.color = exhibition;
			
			Color game = GameObject.Find("Game").guiTexture.color;
			game.a += Time.deltaTime/2;
			GameObject.Find("Game").guiTexture.color = game;
			
			// Stops at 0.5, the same alpha the tap guard requires; the last frame may leave it
			// slightly above 0.5.
			if (GameObject.Find("Tour").guiTexture.color.a >= 0.5f)
				fadingout = false;
		}
	}
	
} // class Playtour
