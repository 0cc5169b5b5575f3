/*
 * Keeps the last 50 chat lines in a fixed array and shows six of them in a box at the bottom left,
 * scrolled with a scrollbar or PageUp and PageDown. Slash toggles a text field whose contents go
 * to CommandoScript.uitvoeren on OK or Return. Toggling the field also lifts the chat box by 25
 * pixels, moves the tool buttons and opens or closes the inventory menu. Other scripts add lines
 * through voegToe.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class ChatMenuScript : MonoBehaviour
{
	public ChatMenuScript (){
	ChatRegels= new string[50];
}
	public string[] ChatRegels;
	public string DisplayChat;
	public GUIStyle ChatSyle;
	public GUISkin menuSkin;
	public GUISkin dunneRandenSkin;
	/*
		UIScript
	*/
	public ToolsScript toolsScript;

	public InventoryScript inventoryScript;

	public CommandoScript commandoScript;

	public int slidergetal = 0;
	public virtual void OnGUI (){
		GUI.skin = menuSkin;
		GUI.Box(new Rect(10,Screen.height - 115 - extrahoogte,370,105),DisplayChat, ChatSyle);
		// The scrollbar value runs from 0 to 44 and is rounded to the nearest int, and 0 shows the
		// newest lines.
		slidergetal = (int) (GUI.VerticalScrollbar(new Rect(357,Screen.height - 108 - extrahoogte,10,91), slidergetal, 1, 44, 0) + 0.5f);
		if (opencheatscherm){
			GUI.skin = dunneRandenSkin;
			cheatcommand = GUI.TextField(new Rect(10,Screen.height - 30,330,20),cheatcommand);
			if (GUI.Button (new Rect(345,Screen.height - 30,35,20),"OK")) {
				//Voert het commando uit
				commandoScript.uitvoeren(cheatcommand);
				cheatcommand = String.Empty;
				openInvoerScherm();
			}
			if (cheatcommand=="/") cheatcommand = String.Empty;
		}
		// Joins six entries, from index 44 - slidergetal up to 49 - slidergetal. At slidergetal 0
		// that is entries 44 to 49, the newest, and at 44 it is entries 0 to 5.
		for (i = (44 - slidergetal); i < (50 - slidergetal); i++) {
			if (i == (44 - slidergetal)){
				DisplayChat = ChatRegels[i];
			}else
			DisplayChat = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(DisplayChat, "\n"), ChatRegels[i]);
		}
	}
	private int i = 0;
	/// <summary>
	/// Shifts every line one slot toward index 0, which drops entry 0, and stores zin at 49, the
	/// newest slot.
	/// </summary>
	public virtual void voegToe (string zin){
		int o = 0;
		for (o=0; o<49; o++)
			ChatRegels[o] = ChatRegels[(o + 1)];
		
		ChatRegels[49] = zin;
	}
	private float tijd = 0.0f;
	private int extrahoogte = 0;
	private bool opencheatscherm = false;
	
	public string cheatcommand;
	public virtual void Start (){
		voegToe("Welkom in de wereld van SwapeCraft!");
	}
	public virtual void Update (){
		if (Input.GetKeyDown (KeyCode.PageUp) && slidergetal != 44) {
			slidergetal++;
		}else if (Input.GetKeyDown (KeyCode.PageDown) && slidergetal != 0) {
			slidergetal--;
		}
		// Holding the key repeats the scroll: after 0.5 seconds tijd is set to 1, above the
		// threshold, so every later frame while the key is held scrolls one more step.
		if (Input.GetKey (KeyCode.PageUp) && slidergetal != 44) {
			tijd += Time.deltaTime;
			if (tijd > 0.5f){
				slidergetal++;
				tijd = 1;
			}
		}else if (Input.GetKey (KeyCode.PageDown) && slidergetal != 0){
			tijd += Time.deltaTime;
			if (tijd > 0.5f){
				slidergetal--;
				tijd = 1;
			}
		}else{
			tijd = 0;
		}
		if (Input.GetKeyDown (KeyCode.Slash)) {
			// Opening the field is blocked while the inventory menu is open, but closing it is
			// always allowed.
			if (!inventoryScript.menuOpen || opencheatscherm) openInvoerScherm();
		}
		if (Input.GetKeyDown (KeyCode.Return) && opencheatscherm) {
			//Voert het commando uit
			commandoScript.uitvoeren(cheatcommand);
			cheatcommand = String.Empty;
			openInvoerScherm();
		}
	}
	/// <summary>
	/// Toggles the input field, and extrahoogte 25 lifts the chat box and scrollbar to make room
	/// for it.
	/// </summary>
	public virtual void openInvoerScherm (){
		opencheatscherm = !opencheatscherm;
		if (!opencheatscherm) extrahoogte = 0;
		if (opencheatscherm) extrahoogte = 25;
		toolsScript.setKnoplocaties(opencheatscherm);
		inventoryScript.OpenOfSluitMenu();
	}
	public virtual void Main (){
	}

}
