using UnityEngine;
using System;

[Serializable]
public class ToolsScript : MonoBehaviour {
	
	public bool cursor = true;   //beetje tegen noobs het mocht per ongeluk niet bekent zijn.
	public bool houweel = false;
	public bool bijl = false;
	public bool zwaard = false;
	public bool hengel = false;
	public bool strijdbijl = false;
	public bool inventoryActief;
	public InventoryScript InventoryScript;
	public KastScript KastScript;
	public bool menuOpen = false;
	//
	public int houweelLevel = 2;
	public int bijlLevel = 2;
	public int wapenLevel = 2;
	public int hengelLevel = 2;
	//tools
	private Texture2D[] itemImageList; //alle plaatjes die in de tools mogen komen.
	public int[] tools = new int[5];  //de tools in je toolbar
	public int[] toolsinfo = new int[5];  //De tools zelf
	public Texture2D[] toolsimg = new Texture2D[5];  //De images van deze tools
	public ItemScript ItemScript;
	public int huidigeTool;  //de tool waar je nu op kan clicken.
	public int huidigeToolPlaats;  //de plaats waar de tool in je toolbar.
	private int draaisnelheid = 100; //Hoe snel dat je handig met de tool draait.
	private float hoek; 	   //de huidige hoek
	private bool actie = false;  //bool: is er een actie?
	private bool terug = false;  //bool: draait hij terug?
	public GameObject houweelObject;  // het houweel
	public GameObject bijlObject;  // de bijl
	public GameObject zwaardObject;  // het zwaard
	public GameObject hengelObject;  // de hengel
	public GameObject strijdbijlObject;  // de strijdbijl
	public ToolActieScript houweelScript; //Scripts op de tools.
	public ToolActieScript bijlScript;
	public ToolActieScript zwaardScript;
	public ToolActieScript hengelScript;
	public ToolActieScript strijdbijlScript;
	public Texture2D cursorImg;	//het plaatje van je cursor.
	public ToolKleurScript houweelKleurScript; //Scripts op de tools.
	public ToolKleurScript bijlKleurScript;
	public ToolKleurScript zwaardKleurScript;
	public ToolKleurScript strijdbijlKleurScript;
	
	private int[] Knoplocaties = new int[5];
	private int Knophoogte;
	public GUIStyle Knoppenstijl;
	
	public virtual void  OnGUI (){   //Startscherm braucht altijd een OnGUI
		
		// Slot 0 can only be selected, never swapped, and here only the inventory is checked.
		if (GUI.Button(new Rect(Knoplocaties[0],Knophoogte,50,50),cursorImg,Knoppenstijl) && !(inventoryActief)) {   //de laatste int (0) is de plaats van de tool in tools
			huidigeTool = tools[0];   //neem de gerelateerde tool in tools
			huidigeToolPlaats = 0;    //neem de plaats van de tool in tools.
			RefreshTools();  //zet de images weer naar de variabelen in de onderstaande funtie RefreshTools
		}
		// With the backpack or the Kast open, a click swaps the held item into this slot instead
		// of selecting it.
		if (GUI.Button(new Rect(Knoplocaties[1],Knophoogte,50,50),toolsimg[1],Knoppenstijl)) { //zelfde verhaal hier owk:-)
			if (!inventoryActief && !KastScript.actief) {
					huidigeTool = tools[1];
					huidigeToolPlaats = 1;
					RefreshTools();
			} else if (inventoryActief) {
					AddTool(1, true);
			} else if (KastScript.actief) {
					AddTool(1, false);
			}
		}
			
		if (GUI.Button(new Rect(Knoplocaties[2],Knophoogte,50,50), toolsimg[2], Knoppenstijl)) { //zelfde verhaal hier owk:-)
			if (!inventoryActief && !KastScript.actief) {
					huidigeTool = tools[2];
					huidigeToolPlaats = 2;
					RefreshTools();
			} else if (inventoryActief) {
					AddTool(2, true);
			} else if (KastScript.actief) {
					AddTool(2, false);
			}
		}
		if (GUI.Button(new Rect(Knoplocaties[3],Knophoogte,50,50),toolsimg[3],Knoppenstijl)) { //zelfde verhaal hier owk:-)
			if (!inventoryActief && !KastScript.actief) {
					huidigeTool = tools[3];
					huidigeToolPlaats = 3;
					RefreshTools();
			} else if (inventoryActief) {
					AddTool(3, true);
			} else if (KastScript.actief) {
					AddTool(3, false);
			}
		}
		if (GUI.Button(new Rect(Knoplocaties[4],Knophoogte,50,50),toolsimg[4],Knoppenstijl)) { //zelfde verhaal hier owk:-)
			if (!inventoryActief && !KastScript.actief) {
					huidigeTool = tools[4];
					huidigeToolPlaats = 4;
					RefreshTools();
			} else if (inventoryActief) {
					AddTool(4, true);
			} else if (KastScript.actief) {
					AddTool(4, false);
			}
		}
	}
		
	
	/// <summary>
	/// itemImageList must be filled before RefreshTools, which indexes it. The initial levels of 2
	/// are overwritten here through useTool.
	/// </summary>
	public virtual void  Start (){  //gebeurt 1 keer aan het begin
		itemImageList = ItemScript.itemImageList;  //zorgt dat alle plaatjes in de itemImageList komen te staan
		RefreshTools();
		// Button positions are only computed in setKnoplocaties, so a later change in screen size
		// needs another call.
		setKnoplocaties(false);
	}
	
	/// <summary>
	/// Lays out the five 50x50 toolbar buttons, 60 px apart. Below 700 px wide the row sits at the
	/// left from x = 10, and the cheat screen moves it 25 px higher. Below 1125 px the last button
	/// ends 20 px from the right edge. Wider screens centre the row: at width 1280 the buttons
	/// start at 495, 555, 615, 675 and 735, so the row spans 495 to 785 around x = 640.
	/// </summary>
	public virtual void  setKnoplocaties(bool cheatscherm){
		if (Screen.width < 700){
			Knoplocaties[0] = 10;
			Knoplocaties[1] = 70;
			Knoplocaties[2] = 130;
			Knoplocaties[3] = 190;
			Knoplocaties[4] = 250;
			if(cheatscherm){
				Knophoogte = Screen.height - 200;
			} else {
				Knophoogte = Screen.height - 175;
			}
		} else if (Screen.width < 1125){
			Knoplocaties[0] = Screen.width - 310;
			Knoplocaties[1] = Screen.width - 250;
			Knoplocaties[2] = Screen.width - 190;
			Knoplocaties[3] = Screen.width - 130;
			Knoplocaties[4] = Screen.width - 70;
			Knophoogte = Screen.height - 70;
		} else {
			Knoplocaties[0] = Screen.width/2 - 145;
			Knoplocaties[1] = Screen.width/2 - 85;
			Knoplocaties[2] = Screen.width/2 - 25;
			Knoplocaties[3] = Screen.width/2 + 35;
			Knoplocaties[4] = Screen.width/2 + 95;
			Knophoogte = Screen.height - 70;
		}
	}
		
	
	public virtual void  Update (){  //gebeurt iedere frame
		
		// Computed before the input checks so both clicks and hotkeys are ignored while a menu is
		// open.
		menuOpen = (InventoryScript.menuOpen) || (InventoryScript.actief);
		if (Input.GetKeyDown (KeyCode.Mouse0) && !menuOpen) {  //Mouse0 is de linkermuisknop
			if (houweel){ //als de huidge tool dus het houweel is.
				houweelScript.Actie(); //gebruik de actie van het houweel
			}
			if (bijl) {
				bijlScript.Actie();
			}
			if (zwaard) {
				zwaardScript.Actie();
			}
			if (hengel) {
				hengelScript.Actie();
			}
			if (strijdbijl) {
				strijdbijlScript.Actie();
			}
		}
		
		if (!menuOpen) {
			// The ` key selects slot 0 and the keys 1 to 4 select slots 1 to 4.
			if (Input.GetKeyDown ("`")) { //als je op de ` klikt, eerste via de ' teken in het midden
				huidigeTool = tools[0];   //neem de gerelateerde tool in tools
				huidigeToolPlaats = 0;    //neem de plaats van de tool in tools.
				RefreshTools();     //zet de images weer naar de variabelen in de onderstaande funtie RefreshTools
			}
		
			if (Input.GetKeyDown ("1")) { //als je op de 1 klikt, (zelfde verhaal als hierboven)
				huidigeTool = tools[1];
				huidigeToolPlaats = 1;
				RefreshTools();
			
			}
			if (Input.GetKeyDown ("2")) { //als je op de 2 klikt, (zelfde verhaal)
				huidigeTool = tools[2];
				huidigeToolPlaats = 2;
				RefreshTools();
			
			}
			if (Input.GetKeyDown ("3")) { //als je op de 3 klikt, (zelfde verhaal)
				huidigeTool = tools[3];
				huidigeToolPlaats = 3;
				RefreshTools();
			
			}
			if (Input.GetKeyDown ("4")) { //als je op de 4 klikt, (zelfde verhaal)
				huidigeTool = tools[4];
				huidigeToolPlaats = 4;
				RefreshTools();
			
			}
		}
	}
	
	
	public virtual void  RugzakOpenen(bool waar) => inventoryActief = waar;
	
	
	/// <summary>
	/// Swaps toolbar slot toolplaats with the item held in the backpack (vanuitrugzak) or in the
	/// Kast. Only 0 (empty hand) or ids 50 to 99 are accepted; anything else is ignored. The
	/// previous slot content becomes the held item, and its image is shown while dragging.
	/// </summary>
	public virtual void  AddTool( int toolplaats, bool vanuitrugzak){
		int item;
		if (vanuitrugzak) {
			if (((InventoryScript.tijdelijkItem >= 50) && (InventoryScript.tijdelijkItem <= 99)) || (InventoryScript.tijdelijkItem == 0)) {
				// Selection jumps to slot 0, so the swapped slot is never left as the active tool.
				huidigeToolPlaats = 0;
				item = InventoryScript.tijdelijkItem;
				InventoryScript.tijdelijkItem = tools[toolplaats];
				tools[toolplaats] = item;
				// The new held id indexes itemImageList, so every id that can sit in tools must be
				// inside that array.
				InventoryScript.dragItem = itemImageList[InventoryScript.tijdelijkItem];
				InventoryScript.dragIsAan = true;
				// Slots 1 to 4 are recorded as origin 25 to 28.
				InventoryScript.afkomstItem = 24+toolplaats;
				RefreshTools();
			}
		} else {
			if (((KastScript.tijdelijkItem >= 50) && (KastScript.tijdelijkItem <= 99)) || (KastScript.tijdelijkItem == 0)) {
				huidigeToolPlaats = 0;
				item = KastScript.tijdelijkItem;
				KastScript.tijdelijkItem = tools[toolplaats];
				tools[toolplaats] = item;
				KastScript.dragItem = itemImageList[KastScript.tijdelijkItem];
				KastScript.dragIsAan = true;
				RefreshTools();
			}
		}
	}
	
	
	public virtual int GetToolByPosition(int plaats) => tools[plaats];
	
	
	/// <summary>
	/// Every id in tools indexes itemImageList, so an id outside that array throws here.
	/// </summary>
	public virtual void  RefreshTools (){  // de tool die hier gehaald wordt is een array met indicatie nr. in de script Noems houweel, bijl, etc etc.
		toolsimg[0] = itemImageList[tools[0]];
		toolsimg[1] = itemImageList[tools[1]];  //de nr in toolsimg is het plaatje+positie van de items in je toolbar.
		toolsimg[2] = itemImageList[tools[2]];
		toolsimg[3] = itemImageList[tools[3]];
		toolsimg[4] = itemImageList[tools[4]];
		// The current tool is taken again from the slot, so a swap in the selected slot changes
		// the tool in hand.
		huidigeTool = tools[huidigeToolPlaats];
		useTool();
	}
	
	/// <summary>
	/// Ids encode type and level. The last digit is the type: 0 houweel, 1 bijl, 2 zwaard, 3
	/// hengel, 4 strijdbijl. The tens digit 5 to 8 is level 1 to 4, so 72 is a zwaard of level 3.
	/// An id not listed here leaves the flags and levels as they were.
	/// </summary>
	public virtual void  useTool () {
		if (huidigeTool == 0) {//als de tool niets is
			houweel = false; //houweel uit
			bijl = false;  //bijl uit
			zwaard = false; //zwaard uit
			hengel = false;
			strijdbijl = false;
		}
		
		if (huidigeTool == 50) {
			houweel = true;  //houweel aan
			bijl = false;  //bijl uit
			zwaard = false; //zwaard uit
			hengel = false;  
			strijdbijl = false;
			houweelLevel = 1;  //houweel level
		}
		if (huidigeTool == 60) {
			houweel = true;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			houweelLevel = 2;
		}
		if (huidigeTool == 70) {
			houweel = true;
			bijl = false;
			zwaard = false; 
			hengel = false;
			strijdbijl = false;
			houweelLevel = 3;
		}
		if (huidigeTool == 80) {
			houweel = true;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			houweelLevel = 4;
		}
		
		if (huidigeTool == 51) {
			houweel = false;
			bijl = true;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			bijlLevel = 1; 
		}
		if (huidigeTool == 61) {
			houweel = false;
			bijl = true;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			bijlLevel = 2;
		}
		if (huidigeTool == 71) {
			houweel = false;
			bijl = true;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			bijlLevel = 3;
		}
		if (huidigeTool == 81) {
			houweel = false;
			bijl = true;
			zwaard = false;
			hengel = false;
			strijdbijl = false;
			bijlLevel = 4;
		}
		
		if (huidigeTool == 52) {
			houweel = false;
			bijl = false;
			zwaard = true;
			hengel = false;
			strijdbijl = false;
			wapenLevel = 1;
		}
		if (huidigeTool == 62) {
			houweel = false;
			bijl = false;
			zwaard = true;
			hengel = false;
			strijdbijl = false;
			wapenLevel = 2;
		}		
		if (huidigeTool == 72) {
			houweel = false;
			bijl = false;
			zwaard = true; 
			hengel = false;
			strijdbijl = false;
			wapenLevel = 3;
		}
		if (huidigeTool == 82) {
			houweel = false;
			bijl = false;
			zwaard = true;
			hengel = false;
			strijdbijl = false;
			wapenLevel = 4;
		}
		
		if (huidigeTool == 53) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = true;
			strijdbijl = false; 
			hengelLevel = 1; 
		}
		if (huidigeTool == 63) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = true;
			strijdbijl = false;
			hengelLevel = 2;
		}
		if (huidigeTool == 73) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = true;
			strijdbijl = false;
			hengelLevel = 3;
		}
		if (huidigeTool == 83) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = true;
			strijdbijl = false;
			hengelLevel = 4;
		}
		
		// The strijdbijl shares wapenLevel with the zwaard.
		if (huidigeTool == 54) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = true;  // strijdbijl
			wapenLevel = 1;  //strijdbijl level
		}
		if (huidigeTool == 64) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = true;
			wapenLevel = 2;
		}		
		if (huidigeTool == 74) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = true;
			wapenLevel = 3;
		}
		if (huidigeTool == 84) {
			houweel = false;
			bijl = false;
			zwaard = false;
			hengel = false;
			strijdbijl = true;
			wapenLevel = 4;
		}
		
		// Levels of inactive tools drop to 0 before the colour scripts run, so a hidden tool gets
		// level 0.
		if (!houweel) houweelLevel = 0;  //als het houweel niet aan staat het level wegdoen, zo werkt het bij alle tools
		if (!bijl) bijlLevel = 0;
		// wapenLevel stays while either weapon is active.
		if (!zwaard && !strijdbijl) {
			wapenLevel = 0;
		}
		if (!hengel) hengelLevel = 0;
		
		houweelObject.SetActive(houweel);  //Staat het houweel aan o uit?
		bijlObject.SetActive(bijl);		//De bijl aan of uit?
		zwaardObject.SetActive(zwaard);	//Zwaard aan of uit?
		hengelObject.SetActive(hengel);	//Hengel aan of uit?
		strijdbijlObject.SetActive(strijdbijl);	//Zelfde verhaal (strijdbijl dus)
		
		//van hier tot aan het einde van de funtie is gewoon het kleuren veranderen.
		houweelKleurScript.GebruikKleur(houweelLevel);
		bijlKleurScript.GebruikKleur(bijlLevel);
		zwaardKleurScript.GebruikKleur(wapenLevel);
		strijdbijlKleurScript.GebruikKleur(wapenLevel);
		
	}
}
