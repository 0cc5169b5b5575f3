/*
 * Parses a typed command by its leading words and acts on it. It can add chat lines, give
 * inventory items, clear the inventory, move Speler to a fixed position or print the help text
 * into the chat.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class CommandoScript : MonoBehaviour
{
	public InventoryScript inventoryScript;
	public ChatMenuScript chatMenuScript;
	public ItemScript itemScript;
	public GameObject Speler;
	public string[] tekstinhoud;
	public virtual void uitvoeren (string commando){
		// Splits on single spaces, so tekstinhoud[0] is the command word and the later entries are
		// its arguments.
		tekstinhoud = commando.Split(" "[0]);
		if (commando.StartsWith("zeg ")){
			// Rejoins every word after the command with single spaces to rebuild the message.
			string zin = tekstinhoud[1];
			for (int i = 2; i < tekstinhoud.Length; i++) {
				zin = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(zin, " "), tekstinhoud[i]);
			}
			chatMenuScript.voegToe(zin);
		}
		
		if (commando.StartsWith("geef ")){
			// Items not marked as stacking are added with amount 0. Stacking items take the third
			// word as the amount, default to 1 and are capped at 99, so "geef 5 150" adds item 5
			// with amount 99.
			if (itemScript.stackItemList[UnityScript.Lang.UnityBuiltins.parseInt(tekstinhoud[1])] == false){
				inventoryScript.Toevoegen(UnityScript.Lang.UnityBuiltins.parseInt(tekstinhoud[1]), 0);
			}else{
				if (tekstinhoud.Length < 3) tekstinhoud = new string[] {tekstinhoud[0], tekstinhoud[1], "1"};
				if (UnityScript.Lang.UnityBuiltins.parseInt(tekstinhoud[2]) > 99) tekstinhoud[2] = "99";
				inventoryScript.Toevoegen(UnityScript.Lang.UnityBuiltins.parseInt(tekstinhoud[1]), UnityScript.Lang.UnityBuiltins.parseInt(tekstinhoud[2]));
			}
		}
		
		if (commando.StartsWith("leeg rugzak")){
			inventoryScript.ClearGeneralInventory();
		}
		
		if (commando.StartsWith("home")){
			Speler.transform.position = new Vector3(-100, 7.55f, -50);
		}
		
		if (commando.StartsWith("help") || commando.StartsWith("?")){
			chatMenuScript.voegToe("Je kunt de volgende commando's gebruiken:");
			chatMenuScript.voegToe("zeg <tekst> = Typ een mededeling");
			chatMenuScript.voegToe("geef <itemID> = Geef je zelf een voorwerp");
			chatMenuScript.voegToe("home = Teleporteer naar startpunt");
			chatMenuScript.voegToe("leeg rugzak = Verwijdert je gehele rugzak");
		}
	}
	public virtual void Main (){
	}

}
