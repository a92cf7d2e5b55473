/*
 * Switches among three camera views when this GUI texture is clicked while the game is paused. The
 * current view index is stored in PlayerPrefs under "Camera" and applied by Changecameraview,
 * which also runs once in Start. Each view sets whether Look follows a target, places the main
 * camera at a fixed local pose, assigns materialecorpo to the models, sets model and racket
 * layers, and then reapplies the outfit texture. That last step goes through changemale or
 * changefemale, which read the static indices kept by Outfit.
 */
using UnityEngine;

[System.Serializable]
public class Pause 
	: MonoBehaviour {

	private GUITexture gui;
	
	public Material materialecorpo;
	
	public GameObject male;
	public GameObject female;
	
	public GameObject racketmale;
	public GameObject racketfemale;
	
	public virtual void Start () {
		
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		Changecameraview();

	}
	
	public virtual void Update () {
		
		// Clicks count only while Time.timeScale is 0, so the view cannot be changed during play.
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && Time.timeScale == 0)
		{
			// GetInt yields 0 for a missing key, so the first click gives 1; the cycle is 0, 1, 2,
			// then 3 is reset to 0.
			PlayerPrefs.SetInt ("Camera", PlayerPrefs.GetInt("Camera")+1);
			if (PlayerPrefs.GetInt ("Camera") == 3)
				PlayerPrefs.SetInt ("Camera", 0);
			Changecameraview();
		}

	}
	
	public virtual void Changecameraview () {
		
		// With no saved key the value reads as 0, so view 0 is the default.
		if (PlayerPrefs.GetInt ("Camera") == 0) {
			((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = true;
			// Look aims at the object tagged InS while Player1's Servizio component is enabled,
			// and at the Ball otherwise.
			if (((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled)
				Look.target = GameObject.FindWithTag("InS");
			else
				Look.target = GameObject.FindWithTag("Ball");
				
			GameObject.FindWithTag("MainCamera").transform.localPosition = new Vector3(0, 1.2f, -2);
			GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10.7f, 0, 0);
			
			// male and female may be left unassigned; when a model is set, its racket field is
			// used without its own null check.
			if (male != null)
			{	
				male.renderer.material = materialecorpo;
				// View 0 keeps models and rackets on layer 0; view 1 differs by moving them to
				// layer 1.
				male.layer = 0;
				racketmale.layer = 0;
			}
			if (female != null)
			{
				female.renderer.material = materialecorpo;
				female.layer = 0;
				racketfemale.layer = 0;
			}
			
			// Assigning materialecorpo brings its own texture, so the saved outfit is applied on
			// top; a missing "Player" key falls back to the male model, and values other than 1 or
			// 2 apply none.
			if (PlayerPrefs.HasKey("Player"))
			{
				if (PlayerPrefs.GetInt("Player") == 1)
					changemale();
				if (PlayerPrefs.GetInt("Player") == 2)
					changefemale();
			}
			else
				changemale();
		}
		if (PlayerPrefs.GetInt ("Camera") == 1) {
			((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = true;
			if (((Servizio)GameObject.FindWithTag("Player1").GetComponent(typeof(Servizio))).enabled)
				Look.target = GameObject.FindWithTag("InS");
			else
				Look.target = GameObject.FindWithTag("Ball");
			GameObject.FindWithTag("MainCamera").transform.localPosition = new Vector3(0, 0.7f, -0.5f);
			GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10, 0, 0);
			
			if (male != null)
			{
				male.renderer.material = materialecorpo;
				male.layer = 1;
				racketmale.layer = 1;
			}
			if (female != null)
			{
				female.renderer.material = materialecorpo;
				female.layer = 1;
				racketfemale.layer = 1;
			}
			
			if (PlayerPrefs.HasKey("Player"))
			{
				if (PlayerPrefs.GetInt("Player") == 1)
					changemale();
				if (PlayerPrefs.GetInt("Player") == 2)
					changefemale();
			}
			else
				changemale();
		}
			// View 2 disables Look and sets Player1 to a fixed 180 degree yaw, so the camera no
			// longer turns toward the target.
			if (PlayerPrefs.GetInt ("Camera") == 2) {
			((Look)GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = false;
			GameObject.FindWithTag("Player1").transform.localRotation = Quaternion.Euler(0, 180, 0);
			GameObject.FindWithTag("MainCamera").transform.localPosition = new Vector3(0, 2, -4.3f);
			GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(14, 0, 0);
		
			if (male != null)
			{
				male.renderer.material = materialecorpo;
				male.layer = 0;
				racketmale.layer = 0;
			}
			if (female != null)
			{
				female.renderer.material = materialecorpo;
				female.layer = 0;
				racketfemale.layer = 0;
			}
			if (PlayerPrefs.HasKey("Player"))
			{
				if (PlayerPrefs.GetInt("Player") == 1)
					changemale();
				if (PlayerPrefs.GetInt("Player") == 2)
					changefemale();
			}
			else
				changemale();
			
		}
	}
	
	/// <summary>
	/// Uses the same index to texture mapping as Outfit.Change for outfit 1 to 12, but on the male
	/// field.
	/// </summary>
	public virtual void changemale () {
		if (Outfit.outfit == 1)
				male.renderer.material.mainTexture = (Texture)Resources.Load("white");
			if (Outfit.outfit == 2)
				male.renderer.material.mainTexture = (Texture)Resources.Load("yellow");
			if (Outfit.outfit == 3)
				male.renderer.material.mainTexture = (Texture)Resources.Load("green");
			if (Outfit.outfit == 4)
				male.renderer.material.mainTexture = (Texture)Resources.Load("blue");
			if (Outfit.outfit == 5)
				male.renderer.material.mainTexture = (Texture)Resources.Load("red");
			if (Outfit.outfit == 6)
				male.renderer.material.mainTexture = (Texture)Resources.Load("Purple");
			if (Outfit.outfit == 7)
				male.renderer.material.mainTexture = (Texture)Resources.Load("Grey");
			if (Outfit.outfit == 8)
				male.renderer.material.mainTexture = (Texture)Resources.Load("WTPblue");
			if (Outfit.outfit == 9)
				male.renderer.material.mainTexture = (Texture)Resources.Load("WTPgreenlight");
			if (Outfit.outfit == 10)
				male.renderer.material.mainTexture = (Texture)Resources.Load("WTPred");
			if (Outfit.outfit == 11)
				male.renderer.material.mainTexture = (Texture)Resources.Load("WTPskyblue");
			if (Outfit.outfit == 12)
				male.renderer.material.mainTexture = (Texture)Resources.Load("WTPviolet");
		}
		
		/// <summary>
		/// Female counterpart using Outfit.outfitfem over 1 to 6.
		/// </summary>
		public virtual void changefemale () {
			if (Outfit.outfitfem == 1)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");
			if (Outfit.outfitfem == 2)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");
			if (Outfit.outfitfem == 3)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");
			if (Outfit.outfitfem == 4)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPskyblue");
			if (Outfit.outfitfem == 5)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPviolet");
			if (Outfit.outfitfem == 6)
				female.renderer.material.mainTexture = (Texture)Resources.Load("WTFPyellow");
		}
	
} // class Pause
