using UnityEngine;

/// <summary>
/// Fades the main menu buttons out when this button is tapped, and back in when fadingout is set
/// elsewhere.
/// </summary>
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
		// Taps count only once the menu is at least half opaque and enabled, so a fade in progress
		// cannot be restarted.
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
		
		// Zeroes this button's blue channel as a pressed tint, then lowers alpha at 0.5 per
		// second; from 0.5 that takes about one second.
		if (fadingin) {
			
			int color1 = 0;
			Color colorb1 = guiTexture.color;
			colorb1.b = color1;
			guiTexture.color = colorb1;
			
			float a1 = GameObject.Find("Tour").guiTexture.color.a;
			a1 -= Time.deltaTime/2;
			Color color37 = GameObject.Find("Tour").guiTexture.color;
			color37.a = a1;
			GameObject.Find("Tour").guiTexture.color = color37;
			
			float a2 = GameObject.Find("Exhibition").guiTexture.color.a;
			a2 -= Time.deltaTime/2;
			Color color38 = GameObject.Find("Exhibition").guiTexture.color;
			color38.a = a2;
			GameObject.Find("Exhibition").guiTexture.color = color38;
			
			float a3 = GameObject.Find("Game").guiTexture.color.a;
			a3 -= Time.deltaTime/2;
			Color color39 = GameObject.Find("Game").guiTexture.color;
			color39.a = a3;
			GameObject.Find("Game").guiTexture.color = color39;
			
			float a4 = GameObject.Find("Arrow1pl").guiTexture.color.a;
			a4 -= Time.deltaTime/2;
			Color color40 = GameObject.Find("Arrow1pl").guiTexture.color;
			color40.a = a4;
			GameObject.Find("Arrow1pl").guiTexture.color = color40;
			
			// When Tour's alpha reaches 0 all four buttons are disabled and the fade stops; Tour's
			// alpha decides for all of them.
			if (GameObject.Find("Tour").guiTexture.color.a <= 0) {
				GameObject.Find("Tour").guiTexture.enabled = false;
				GameObject.Find("Exhibition").guiTexture.enabled = false;
				GameObject.Find("Game").guiTexture.enabled = false;
				GameObject.Find("Arrow1pl").guiTexture.enabled = false;
				fadingin = false;
			}
		}
		
		// Restores the blue tint and re-enables three buttons, leaving Arrow1pl hidden, then
		// raises alpha at 0.5 per second up to 0.5.
		if (fadingout) {
			
			float b = 0.5f;
			Color colorb2 = guiTexture.color;
			colorb2.b = b;
			guiTexture.color = colorb2;
			
			GameObject.Find("Tour").guiTexture.enabled = true;
			GameObject.Find("Exhibition").guiTexture.enabled = true;
			GameObject.Find("Game").guiTexture.enabled = true;
			
			float c1 = GameObject.Find("Tour").guiTexture.color.a;
			c1 += Time.deltaTime/2;
			Color color41 = GameObject.Find("Tour").guiTexture.color;
			color41.a = c1;
			GameObject.Find("Tour").guiTexture.color = color41;
			
			float c2 = GameObject.Find("Exhibition").guiTexture.color.a;
			c2 += Time.deltaTime/2;
			Color color42 = GameObject.Find("Exhibition").guiTexture.color;
			color42.a = c2;
			GameObject.Find("Exhibition").guiTexture.color = color42;
			
			float c3 = GameObject.Find("Game").guiTexture.color.a;
			c3 += Time.deltaTime/2;
			Color color43 = GameObject.Find("Game").guiTexture.color;
			color43.a = c3;
			GameObject.Find("Game").guiTexture.color = color43;
			
			if (GameObject.Find("Tour").guiTexture.color.a >= 0.5f)
				fadingout = false;
		}
	}
	
} // class Playtour
