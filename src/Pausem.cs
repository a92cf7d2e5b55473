/*
 * Toggles between two camera views in a networked match when this GUI texture is touched. The view
 * is a static flag, shared by every Pausem component, and Changecameraview applies it on Start and
 * after each toggle. The server side adjusts the objects tagged with 1, the client side those
 * tagged with 0; when neither Network.isServer nor Network.isClient holds, nothing is changed.
 */
using UnityEngine;

[System.Serializable]
public class Pausem 
	: MonoBehaviour {

	private GUITexture gui;
	
	[System.NonSerialized]
	public static bool cameraview = true;
	
	public virtual void Start () {
		
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		Changecameraview();

	}
	
	public virtual void Update () {
		
		if (Input.touchCount > 0) {
			// Each touch ending over the texture flips the flag once, so two touches ending in the
			// same frame flip it back.
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && this.guiTexture.HitTest(touch.position)) {
					if (cameraview)
						cameraview = false;
					else
						cameraview = true;
					Changecameraview();
				}
			}
		}

	}
	
	public virtual void Changecameraview () {
		
		// True view: Lookmulti is enabled and the camera sits at local (0, 0.6, 0) pitched about
		// 11.9 degrees, with the tagged models on layer 1.
		if (cameraview) {
			
			if (Network.isServer)
			{
				((Lookmulti)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled = true;
				GameObject.FindWithTag("maincamera1").transform.localPosition = new Vector3(0, 0.6f, 0);
				GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(11.93417f, 0, 0);

				GameObject.FindWithTag("Male01").layer = 1;
				GameObject.FindWithTag("polysurface1").layer = 1;
				GameObject.FindWithTag("vincent1").layer = 1;
			}
			
			if (Network.isClient)
			{
				((Lookmulti)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled = true;
				GameObject.FindWithTag("maincamera0").transform.localPosition = new Vector3(0, 0.6f, 0);
				GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(11.93417f, 0, 0);
				
				GameObject.FindWithTag("Male00").layer = 1;
				GameObject.FindWithTag("polysurface0").layer = 1;
				GameObject.FindWithTag("vincent0").layer = 1;
			}		
		}
		// False view: Lookmulti is disabled, the player root gets a fixed yaw (180 on server, 0 on
		// client), and the camera is pulled back to (0, 3, -4.2) at a 20 degree pitch with models
		// on layer 0.
		if (cameraview == false) {
			if (Network.isServer) {
				((Lookmulti)GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled = false;
				GameObject.FindWithTag("Player1m(Clone)").transform.localRotation = Quaternion.Euler(0, 180, 0);
				GameObject.FindWithTag("maincamera1").transform.localPosition = new Vector3(0, 3, -4.2f);
				GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(20, 0, 0);
				
				GameObject.FindWithTag("Male01").layer = 0;
				GameObject.FindWithTag("polysurface1").layer = 0;
				GameObject.FindWithTag("vincent1").layer = 0;
			}
			
			if (Network.isClient) {
				((Lookmulti)GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled = false;
				GameObject.FindWithTag("Player0m(Clone)").transform.localRotation = Quaternion.Euler(0, 0, 0);
				GameObject.FindWithTag("maincamera0").transform.localPosition = new Vector3(0, 3, -4.2f);
				GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(20, 0, 0);
				
				GameObject.FindWithTag("Male00").layer = 0;
				GameObject.FindWithTag("polysurface0").layer = 0;
				GameObject.FindWithTag("vincent0").layer = 0;
			}
		}
		
	}
	
} // class Pausem
