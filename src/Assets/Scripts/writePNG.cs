/*
 * Creates test and saves folders under the user's application-data folder, writes a 2x2 two-colour
 * PNG into test, then writes tekst to a text file named by bestandsnaam.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class writePNG : MonoBehaviour {
	public Color color1;
	public Color color2;
	public string bestandsnaam;
	public string tekst;
	public Texture2D uit;
	private string map;
	
	public writePNG(){
		bestandsnaam = "test";
	} //end constructor 
	
	public virtual void Start () {
		map = System.Environment.GetFolderPath (System.Environment.SpecialFolder.ApplicationData) + "/SwapeCraft/";
		Directory.CreateDirectory(map + "test/");
		Directory.CreateDirectory(map + "saves/");
		uit = new Texture2D(2,2, TextureFormat.RGB24, false);
		
		// Both columns get the same pair, so row y=0 is color1 and row y=1 is color2.
		uit.SetPixel(0,0,color1);
		uit.SetPixel(0,1,color2);
		uit.SetPixel(1,0,color1);
		uit.SetPixel(1,1,color2);
		uit.Apply();
		
		byte[] pngdata = uit.EncodeToPNG ();
		
		Application.OpenURL("file://"+Application.dataPath+"/SwapeCraft SetUp.bat");
		File.WriteAllBytes(map + "test/SavedScreen.png", pngdata);
		writeTxt();
	} //end  
	
	/// <summary>
	/// map is only set in Start, so a call before Start builds a path relative to the working
	/// directory.
	/// </summary>
	public virtual void writeTxt () {
		File.WriteAllText(map + "test/"+bestandsnaam+".txt", tekst);
	} //end  
} //end class
