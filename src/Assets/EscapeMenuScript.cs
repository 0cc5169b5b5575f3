/*
 * Escape toggles a centred pause menu. Its buttons save through saveInv and load scene 1, resume
 * play, open the options, or save and quit.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class EscapeMenuScript : MonoBehaviour
{
	public bool menu = false;
	public bool optiesScherm = false;
	public GUISkin menuOpmaak;
	public saveinv saveInv;
	private bool wasereenmenuopen = false;

	public InventoryScript InventoryScript;

	public bool opties = false;
	public virtual void OnGUI (){
		GUI.skin = menuOpmaak;
		if (menu == true){
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2-115,300,50),"Naar Hoofdmenu")){
				saveInv.opslaan();
				Application.LoadLevel(1);
			}
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2-55,300,50),"Spel Hervatten")){
				OpenOfSluit();
			}
			if (GUI.Button (new Rect(Screen.width/2-150,Screen.height/2+5,300,50),"Opties")){
				OpenOfSluit();
				opties = true;
			}
			if (GUI.Button (new Rect(Screen.width/2-150,Screen.height/2+65,300,50),"Afsluiten")){
				saveInv.opslaan();
				Application.Quit();
			}
		}
	}
	public virtual void Update (){
		if (Input.GetKeyDown(KeyCode.Escape)){
			OpenOfSluit();
		}
	}
	/// <summary>
	/// On opening, records whether the inventory menu was already open, opens it only if it was
	/// not, and sets InventoryScript.actief to false. On closing, it calls OpenOfSluitMenu again
	/// only when this menu opened it, which restores the earlier state.
	/// </summary>
	public virtual void OpenOfSluit (){
		if (menu == false){
			wasereenmenuopen = InventoryScript.menuOpen;
			if (wasereenmenuopen == false) InventoryScript.OpenOfSluitMenu();
			InventoryScript.actief = false;
		}else {
			if (wasereenmenuopen == false) InventoryScript.OpenOfSluitMenu();
		}
		menu = !menu;
	}
	public virtual void Main (){
	}

}
