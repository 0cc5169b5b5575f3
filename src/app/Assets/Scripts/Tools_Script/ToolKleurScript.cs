/*
 * Retextures a tool's metal part, and its handle when heeftHandvat is set, from a level from 1 to
 * 4.
 */
using UnityEngine;

[System.Serializable]
public class ToolKleurScript : MonoBehaviour
{
	public int itemLevel;
	public bool heeftHandvat;
	
	public Texture level1Hout;
	public Texture level2IJzer;
	public Texture level3Staal;
	public Texture level4Goud;
	
	public Texture handvatHout;
	public Texture handvatIJzer;
	public Texture handvatStaal;
	public Texture handvatGoud;
	
	public Material metaalMaterial;
	public Material handvatMaterial;
	
	/// <summary>
	/// The parameter hides the itemLevel field. object.Equals compares boxed values, so only a
	/// boxed int from 1 to 4 matches. A long or another type leaves both textures unchanged.
	/// </summary>
	public void GebruikKleur(object itemLevel)
	{
		if(object.Equals(itemLevel, 1)) metaalMaterial.mainTexture = level1Hout;
		if(object.Equals(itemLevel, 2)) metaalMaterial.mainTexture = level2IJzer;
		if(object.Equals(itemLevel, 3)) metaalMaterial.mainTexture = level3Staal;
		if(object.Equals(itemLevel, 4)) metaalMaterial.mainTexture = level4Goud;
		
		// Tools without a handle leave handvatMaterial untouched.
		if(heeftHandvat)
		{
			if(object.Equals(itemLevel, 1)) handvatMaterial.mainTexture = handvatHout;
			if(object.Equals(itemLevel, 2)) handvatMaterial.mainTexture = handvatIJzer;
			if(object.Equals(itemLevel, 3)) handvatMaterial.mainTexture = handvatStaal;
			if(object.Equals(itemLevel, 4)) handvatMaterial.mainTexture = handvatGoud;
		}
	}
}
