/*
 * Draws a centred build menu with OnGUI and turns clicks on it into a house build on
 * HuistypeScript. Each clickable slot is a GUI.Box carrying a tooltip string. After drawing, OnGUI
 * reads GUI.tooltip to record which house Type is hovered and whether the close box is hovered.
 * FixedUpdate then checks those flags when the left mouse is pressed, calling BouwHuis or hiding
 * the menu, so the hover state set in OnGUI is the only link between drawing and clicking.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class BouwScript : MonoBehaviour
{
	public Texture2D huisBackground;
	public Texture2D wandDecoBackground;

	public Texture2D bouwKnop;
	public Texture2D selectBouwKnop;

	public Texture2D geenKnop;

	public Texture2D kruisjeKnop;

	public bool bouwHuis = false;
	public bool bouwWandDeco = false;

	public HuisScript HuistypeScript;

	public bool sluitenGeselecteerd = false;
	public bool selectBouwHuis1 = false;
	public int Type = 0;



	public virtual void OnGUI (){
//Build menu
		if (bouwHuis == true) {
			// The 612 by 255 background is centred, with its top-left 306 left of and 127 above
			// the screen centre; the button offsets below are measured from about that corner.
			GUI.Label (new Rect (Screen.width / 2 - 306, Screen.height / 2 - 127, 612, 255), huisBackground);
			
			GUI.Box (new Rect (Screen.width / 2 - 300 + 560, Screen.height / 2 - 127 + 7, 22, 22), new GUIContent ("Box", "Sluiten"));
			GUI.DrawTexture (new Rect (Screen.width / 2 - 300 + 560, Screen.height / 2 - 127 + 7, 22, 22), kruisjeKnop, ScaleMode.ScaleToFit, true, 0);
			
		
			// The three build buttons sit 34 pixels apart (offsets 40, 74, 108), and OnGUI matches
			// their tooltip strings below to pick Type 1, 2 or 3.
			GUI.Box (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  40, 74, 31), new GUIContent ("Box", "bouwSimpelHoutenHuis"));
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  40, 74, 31), bouwKnop, ScaleMode.ScaleToFit, true, 0);

			GUI.Box (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  74, 74, 31), new GUIContent ("Box", "bouwBoerenHuis"));
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  74, 74, 31), bouwKnop, ScaleMode.ScaleToFit, true, 0);

			GUI.Box (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  108, 74, 31), new GUIContent ("Box", "bouwStenenHuis"));
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  108, 74, 31), bouwKnop, ScaleMode.ScaleToFit, true, 0);

			// These three slots only draw geenKnop and carry no tooltip, so hovering them never
			// selects a house.
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  142, 74, 31), geenKnop, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  176, 74, 31), geenKnop, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture (new Rect (Screen.width / 2 - 306 + 515, Screen.height / 2 - 127 +  210, 74, 31), geenKnop, ScaleMode.ScaleToFit, true, 0);
		}

		
		#region Huizen
		// The flag is cleared on every OnGUI pass, so it stays true only while the pointer rests
		// on a build button, while Type keeps its last value.
		selectBouwHuis1 = false;
				if (GUI.tooltip.Equals ("bouwSimpelHoutenHuis")) {
		selectBouwHuis1 = true;
		Type = 1;
		}
				if (GUI.tooltip.Equals ("bouwBoerenHuis")) {
			selectBouwHuis1 = true;
			Type = 2;
		}
				if (GUI.tooltip.Equals ("bouwStenenHuis")) {
			selectBouwHuis1 = true;
			Type = 3;
		}
				if (GUI.tooltip.Equals ("Sluiten")) {
			sluitenGeselecteerd = true;
		} else {
			sluitenGeselecteerd = false;
		}
		#endregion

	}


	/// <summary>
	/// Only MenuType 0 opens the house menu, and any other value is ignored.
	/// </summary>
	public virtual void DisplayMenu (int MenuType){
		if (MenuType == 0) {
			bouwHuis = true;
		}
	}

	/// <summary>
	/// Hands the last hovered Type to HuistypeScript, then hides the menu.
	/// </summary>
	public virtual void BouwHuis (){
		HuistypeScript.NieuwHuis(Type);
		bouwHuis = false;
	}

	public virtual void FixedUpdate (){
		/*
		 * build menu close button
		 */
		if (sluitenGeselecteerd){
			if (Input.GetKeyDown(KeyCode.Mouse0)){
			
				bouwHuis = false;
			}
		}

		/*
		 *Build Selection Buttons
		 */
		if (selectBouwHuis1){
				if (Input.GetKeyDown(KeyCode.Mouse0)){
					BouwHuis();
				}	
				
		}
	}
	public virtual void Main (){
	}

}
