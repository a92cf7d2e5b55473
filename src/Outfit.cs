/*
 * Keeps the chosen outfit index for each of two character models and applies it as a texture
 * loaded from Resources onto the model tagged for the current Player.player. Awake restores both
 * indices from PlayerPrefs, OnClick advances the index of the current model, and both then call
 * Change. Change applies the texture and writes both indices back, so every click is saved. The
 * static indices are also read by Pause to reapply the outfit after it swaps materials.
 */
using UnityEngine;

[System.Serializable]
public class Outfit 
	: MonoBehaviour {
	
	[System.NonSerialized]
	public static int outfit = 1;
	[System.NonSerialized]
	public static int outfitfem = 1;
    	
	/// <summary>
	/// Change reads Player.player, so which model gets textured here depends on that static's value
	/// at the moment this Awake runs.
	/// </summary>
	public virtual void Awake() {
		
		if (PlayerPrefs.HasKey("Outfit"))
			outfit = PlayerPrefs.GetInt("Outfit");
		if (PlayerPrefs.HasKey("Outfitfem"))
			outfitfem = PlayerPrefs.GetInt("Outfitfem");
		
		Change();

	}
		
	public virtual void OnClick() {

		// Only the counter of the current model advances; the other stays as it was.
		if (Player.player == 1)
		{
			outfit++;
			
			// Wraps after the last outfit: 12 becomes 13, which is reset to 1.
			if (outfit == 13)
				outfit = 1;
		}
		if (Player.player == 2)
		{
			outfitfem++;
			
			// Same wrap for six outfits: 6 becomes 7, which is reset to 1.
			if (outfitfem == 7)
				outfitfem = 1;
		}
		
		Change();

	}
	
	/// <summary>
	/// Each branch tests a distinct value, so at most one texture is loaded per call; an index
	/// outside the range loads nothing but is still saved below.
	/// </summary>
	public virtual void Change () {
		
		if (Player.player == 1) {

			
			if (outfit == 1)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("White");
			if (outfit == 2)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Yellow");
			if (outfit == 3)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Green");
			if (outfit == 4)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Blue");
			if (outfit == 5)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Red");
			if (outfit == 6)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Purple");
			if (outfit == 7)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("Grey");	
			if (outfit == 8)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("WTPblue");
			if (outfit == 9)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("WTPgreenlight");
			if (outfit == 10)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("WTPred");
			if (outfit == 11)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("WTPskyblue");
			if (outfit == 12)
				GameObject.FindWithTag("Male01").renderer.material.mainTexture = (Texture)Resources.Load("WTPviolet");
			
			
            
		}
		
		if (Player.player == 2) {
			
			if (outfitfem == 1)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPblue");
			if (outfitfem == 2)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPgrey");
			if (outfitfem == 3)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPorange");
			if (outfitfem == 4)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPskyblue");
			if (outfitfem == 5)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPviolet");
			if (outfitfem == 6)
				GameObject.FindWithTag("Female").renderer.material.mainTexture = (Texture)Resources.Load("WTFPyellow");
			
		}
		
		// Both keys are written whichever model is active, so the other model's index is kept.
		PlayerPrefs.SetInt("Outfit", outfit);
		PlayerPrefs.SetInt("Outfitfem", outfitfem);
		
	}
	
} // class Outfit
