using UnityEngine;

[System.Serializable]
public class InventoryScript : MonoBehaviour {

	public Texture2D rugzakAchtergrond;
	public Texture2D legeAchtergrond;
	/// <summary>
	/// The background that OnGUI draws. The tab buttons set it to rugzakAchtergrond for the
	/// backpack tab and to legeAchtergrond for the others.
	/// </summary>
	Texture2D Achtergrond;

	public bool actief;

	public ItemScript ItemScript;

	public ChatMenuScript ChatMenuScript;

	public Texture2D[] itemImageList;

	/// <summary>
	/// Points at the same array object as one of the three item arrays, so writing a slot through
	/// it changes that array. The sub-tab buttons and openInventoryMenu point it at a different
	/// array.
	/// </summary>
	public int[] displayInventoryList;

	public int[] generalInventoryList;
	public int[] magicInventoryList;
	public int[] herbInventoryList;

	public int aantalDisplayString;
	/// <summary>
	/// Stack counts, kept parallel to the item arrays. Index k holds the count for the item in slot
	/// k of the matching array.
	/// </summary>
	public int[] aantalGeneralInventoryList;
	public int[] aantalMagicInventoryList;
	public int[] aantalHerbInventoryList;

	bool level;
	/// <summary>
	/// Main tab flags. The tab buttons set exactly one of them. rugzak starts true, so the first
	/// open shows the backpack.
	/// </summary>
	bool rugzak = true;
	bool quests;
	bool pantser;
	bool rugzakUitleg;

	/// <summary>
	/// Sub-tab flags. They all start false until openInventoryMenu selects general. While all three
	/// are false, bepaalAantalString leaves aantalDisplayString unchanged and slot clicks move no
	/// counts.
	/// </summary>
	bool rugzakAlgemeen;
	bool rugzakMagie;
	bool rugzakKruiden;
	
	public Texture2D levelImg;
	public Texture2D rugzakImg;
	public Texture2D questsImg;
	public Texture2D pantserImg;

	public Texture2D kruidenImg;
	public Texture2D magieImg;

	public Texture2D vraagtekenImg;
	public Texture2D prullebakImg;
	
	public GebruikScript gebruikScript;

	public ToolsScript toolsScript;

	public saveinv saveInv;
	
	public bool menuOpen;
	public EscapeMenuScript EscapeMenuScript;
	
	public MouseLook volgMuisObjectPlayer;
	public MouseLook volgMuisObjectCamera;
	public FPSInputController beweegScript;
	
	public GUISkin rugzakOpmaak;
	public GUIStyle tabKnopStyle;
	public GUISkin inventoryVakkenGUI;
	public GUIStyle labelUitlegStyle;

	/// <summary>
	/// Screen centre, set only in Start. Every window position is an offset from it.
	/// </summary>
	Vector2 sPos;

	/// <summary>
	/// Hand state: dragItem is the image drawn at the cursor, tijdelijkItem is the held id (0 when
	/// the hand is empty), dragAantal is its count, and afkomstItem is the slot it was last taken
	/// from.
	/// </summary>
	public Texture2D dragItem;
	public bool dragIsAan;
	public int tijdelijkItem;
	public int tijdelijkGetal;
	public int afkomstItem;
	public int dragAantal;
	/// <summary>
	/// Holds the hand count from the last swap. It is also passed to Gebruik on right clicks.
	/// </summary>
	int tijdelijkAantal;
	
	/// <summary>
	/// Unity calls this for every GUI event. All layout is relative to sPos, so the window stays
	/// centred at the start-up screen size.
	/// </summary>
	public virtual void  OnGUI (){
		GUI.skin = rugzakOpmaak;
		if (actief){
			// Centres the current background on sPos using its own pixel size.
			GUI.Label (new Rect (sPos.x - Achtergrond.width/2, sPos.y - Achtergrond.height/2, Achtergrond.width, Achtergrond.height), Achtergrond);

			// Read so that each slot button can tell a left click (0) from a right click (1).
			Event e = Event.current;

			// Each tab button first puts the held item back, so nothing stays in the hand across
			// tab changes.
			if(GUI.Button(new Rect(sPos.x - 337, sPos.y - 167, 69, 54), levelImg, tabKnopStyle)){
				plaatsHandItemTerug();
				level = true;
				rugzak = false;
				quests = false;
				pantser = false;
				rugzakUitleg = false;
				Achtergrond = legeAchtergrond;
			}

			if(GUI.Button(new Rect(sPos.x - 273, sPos.y - 167, 69, 54), rugzakImg, tabKnopStyle)){
				plaatsHandItemTerug();
				level = false;
				rugzak = true;
				quests = false;
				pantser = false;
				rugzakUitleg = false;
				Achtergrond = rugzakAchtergrond;
			}

			if(GUI.Button(new Rect(sPos.x - 209, sPos.y - 167, 69, 54), questsImg, tabKnopStyle)){
				plaatsHandItemTerug();
				level = false;
				rugzak = false;
				quests = true;
				pantser = false;
				rugzakUitleg = false;
				Achtergrond = legeAchtergrond;
			}

			if(GUI.Button(new Rect(sPos.x - 145, sPos.y - 167, 68, 54), pantserImg, tabKnopStyle)){
				plaatsHandItemTerug();
				level = false;
				rugzak = false;
				quests = false;
				pantser = true;
				rugzakUitleg = false;
				Achtergrond = legeAchtergrond;
			}
			
			// These tab slots are drawn but have no click handling.
			GUI.Button(new Rect(sPos.x - 82, sPos.y - 167, 69, 54), "", tabKnopStyle);

			GUI.Button(new Rect(sPos.x - 18, sPos.y - 167, 69, 54), "", tabKnopStyle);

			GUI.Button(new Rect(sPos.x + 46, sPos.y - 167, 69, 54), "", tabKnopStyle);

			GUI.Button(new Rect(sPos.x + 110, sPos.y - 167, 69, 54), "", tabKnopStyle);
			
			GUI.Button(new Rect(sPos.x + 174, sPos.y - 167, 69, 54), "", tabKnopStyle);
			
			// Goes through openInventoryMenu, so closing also saves and notifies toolsScript.
			if(GUI.Button(new Rect(sPos.x + 238, sPos.y - 167, 88, 54), "Sluiten", tabKnopStyle)){
				plaatsHandItemTerug();
				openInventoryMenu();
			}

			if (rugzak){

				// Before re-pointing displayInventoryList, this sets the active sub-tab's array
				// field to the array the grid was showing. The same three-step order repeats in
				// the magic and herb buttons and in openInventoryMenu.
				if(GUI.Button(new Rect(sPos.x - 220, sPos.y - 87, 105, 50), rugzakImg)){
					plaatsHandItemTerug();
					if (rugzakAlgemeen) generalInventoryList = displayInventoryList;
					if (rugzakMagie) magicInventoryList = displayInventoryList;
					if (rugzakKruiden) herbInventoryList = displayInventoryList;
					displayInventoryList = generalInventoryList;
					rugzakAlgemeen = true;
					rugzakMagie = false;
					rugzakKruiden = false;
				}
				
				if(GUI.Button(new Rect(sPos.x - 112, sPos.y - 87, 105, 50), magieImg)){
					plaatsHandItemTerug();
					if (rugzakAlgemeen) generalInventoryList = displayInventoryList;
					if (rugzakMagie) magicInventoryList = displayInventoryList;
					if (rugzakKruiden) herbInventoryList = displayInventoryList;
					displayInventoryList = magicInventoryList;
					rugzakAlgemeen = false;
					rugzakMagie = true;
					rugzakKruiden = false;
				}
				
				if(GUI.Button(new Rect(sPos.x - 4, sPos.y - 87, 105, 50), kruidenImg)){
					plaatsHandItemTerug();
					if (rugzakAlgemeen) generalInventoryList = displayInventoryList;
					if (rugzakMagie) magicInventoryList = displayInventoryList;
					if (rugzakKruiden) herbInventoryList = displayInventoryList;
					displayInventoryList = herbInventoryList;
					rugzakAlgemeen = false;
					rugzakMagie = false;
					rugzakKruiden = true;
				}

				// With an empty hand this swaps the backpack for the help panel. With an item
				// held, it sends that item's explanation text to the chat.
				if(GUI.Button(new Rect(sPos.x + 104, sPos.y - 87, 50, 50), vraagtekenImg)){
					if (tijdelijkItem == 0){
						Achtergrond = legeAchtergrond;
						rugzak = false;
						rugzakUitleg = true;
					} else {
						ChatMenuScript.voegToe(ItemScript.itemUitlegList[tijdelijkItem]);
					}
				}

				// Drops the held item by zeroing the hand state. The slot arrays are not touched
				// and save is not called.
				if(GUI.Button(new Rect(sPos.x + 158, sPos.y - 87, 50, 50), prullebakImg)){
					tijdelijkGetal = 0;
					tijdelijkItem = 0;
					dragAantal = 0;
					dragItem = itemImageList[0];
					dragIsAan = false;
				}

				// Slot 0 of 24. The grid has 8 columns starting at x offset -220 in steps of 54,
				// and three rows at y offsets -23, 31 and 85. Slot k sits at column k % 8 and row
				// k / 8, so slot 13 is at (-220 + 5*54, 31) = (50, 31).
				if(GUI.Button(new Rect(sPos.x - 220, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[0]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(0, 0);
					if (e.button == 1) ActieveerRugzakKnop(0, 1);
				}
				// Must run right before the label, because every slot shares aantalDisplayString.
				// The label draws only for counts above 0, at offset (32, 33) inside the 50x50
				// button.
				bepaalAantalString(0);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 220 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");
				
				if(GUI.Button(new Rect(sPos.x - 166, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[1]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(1, 0);
					if (e.button == 1) ActieveerRugzakKnop(1, 1);
				}
				bepaalAantalString(1);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 166 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 112, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[2]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(2, 0);
					if (e.button == 1) ActieveerRugzakKnop(2, 1);
				}
				bepaalAantalString(2);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 112 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 58, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[3]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(3, 0);
					if (e.button == 1) ActieveerRugzakKnop(3, 1);
				}
				bepaalAantalString(3);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 58 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 4, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[4]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(4, 0);
					if (e.button == 1) ActieveerRugzakKnop(4, 1);
				}
				bepaalAantalString(4);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 4 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 50, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[5]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(5, 0);
					if (e.button == 1) ActieveerRugzakKnop(5, 1);
				}
				bepaalAantalString(5);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 50 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 104, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[6]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(6, 0);
					if (e.button == 1) ActieveerRugzakKnop(6, 1);
				}
				bepaalAantalString(6);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 104 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 158, sPos.y - 23, 50, 50), itemImageList[displayInventoryList[7]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(7, 0);
					if (e.button == 1) ActieveerRugzakKnop(7, 1);
				}
				bepaalAantalString(7);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 158 + 32, sPos.y - 23 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				// Second row, slots 8 to 15.
				if(GUI.Button(new Rect(sPos.x - 220, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[8]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(8, 0);
					if (e.button == 1) ActieveerRugzakKnop(8, 1);
				}
				bepaalAantalString(8);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 220 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 166, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[9]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(9, 0);
					if (e.button == 1) ActieveerRugzakKnop(9, 1);
				}
				bepaalAantalString(9);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 166 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 112, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[10]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(10, 0);
					if (e.button == 1) ActieveerRugzakKnop(10, 1);
				}
				bepaalAantalString(10);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 112 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 58, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[11]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(11, 0);
					if (e.button == 1) ActieveerRugzakKnop(11, 1);
				}
				bepaalAantalString(11);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 58 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 4, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[12]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(12, 0);
					if (e.button == 1) ActieveerRugzakKnop(12, 1);
				}
				bepaalAantalString(12);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 4 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 50, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[13]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(13, 0);
					if (e.button == 1) ActieveerRugzakKnop(13, 1);
				}
				bepaalAantalString(13);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 50 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 104, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[14]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(14, 0);
					if (e.button == 1) ActieveerRugzakKnop(14, 1);
				}
				bepaalAantalString(14);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 104 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 158, sPos.y + 31, 50, 50), itemImageList[displayInventoryList[15]],inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(15, 0);
					if (e.button == 1) ActieveerRugzakKnop(15, 1);
				}
				bepaalAantalString(15);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 158 + 32, sPos.y + 31 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				// Third row, slots 16 to 23.
				if(GUI.Button(new Rect(sPos.x - 220, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[16]],inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(16, 0);
					if (e.button == 1) ActieveerRugzakKnop(16, 1);
				}
				bepaalAantalString(16);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 220 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 166, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[17]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(17, 0);
					if (e.button == 1) ActieveerRugzakKnop(17, 1);
				}
				bepaalAantalString(17);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 166 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 112, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[18]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(18, 0);
					if (e.button == 1) ActieveerRugzakKnop(18, 1);
				}
				bepaalAantalString(18);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 112 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 58, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[19]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(19, 0);
					if (e.button == 1) ActieveerRugzakKnop(19, 1);
				}
				bepaalAantalString(19);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 58 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x - 4, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[20]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(20, 0);
					if (e.button == 1) ActieveerRugzakKnop(20, 1);
				}
				bepaalAantalString(20);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x - 4 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 50, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[21]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(21, 0);
					if (e.button == 1) ActieveerRugzakKnop(21, 1);
				}
				bepaalAantalString(21);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 50 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 104, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[22]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(22, 0);
					if (e.button == 1) ActieveerRugzakKnop(22, 1);
				}
				bepaalAantalString(22);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 104 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");

				if(GUI.Button(new Rect(sPos.x + 158, sPos.y + 85, 50, 50), itemImageList[displayInventoryList[23]], inventoryVakkenGUI.button)){
					if (e.button == 0) ActieveerRugzakKnop(23, 0);
					if (e.button == 1) ActieveerRugzakKnop(23, 1);
				}
				bepaalAantalString(23);
				if (aantalDisplayString > 0) GUI.Label(new Rect(sPos.x + 158 + 32, sPos.y + 85 + 33, 13, 15), aantalDisplayString + "", "stacklabel");
				
				// Draws the held item at the cursor. The y value is flipped because
				// Input.mousePosition counts up from the bottom of the screen while GUI
				// coordinates count down from the top.
				GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 50, 50), dragItem);
				// Shows the hand count only while more than one item is held. An empty hand has
				// dragAantal 0.
				if (dragAantal > 0) GUI.Label(new Rect(Input.mousePosition.x + 22, Screen.height - Input.mousePosition.y + 33, 20, 15), dragAantal + "", "stacklabel");

			}
			// Built on every GUI call whether or not the panel shows. The size tag is Unity rich
			// text.
			string uitleg = "<size=17>Rugzak</size>";
			uitleg += "\nDit is je rugzak, hier worden al je spullen opgeslagen.";
			uitleg += "\nDoor met de linkermuisknop op een voorwerp te klikken kun je het oppakken.";
			uitleg += "\nKlik vervolgens op een ander plaats om het voorwerp daar te plaatsen.";
			uitleg += "\nMet de rechter muisknop kun je het voorwerp gebruiken.";
			uitleg += "\nJe kunt ook je gereedschappen verplaatsen als je je rugzak open hebt.";
			uitleg += "\nKlik gewoon op een gereedschap onderin je scherm om het te verplaatsen.";
			uitleg += "\nBovenlangs je rugzak zie je drie tabs. Je rugzak en twee onbekende.";
			uitleg += "\nDe twee onbekende zullen in de toekomst een functie krijgen.";

			if(rugzakUitleg){
				// Centred on the live screen size rather than sPos.
				GUI.Box (new Rect(Screen.width/2 - 310, Screen.height/2 - 100, 610, 190), uitleg, inventoryVakkenGUI.customStyles[1]);
				// Goes back to the backpack tab and its background.
				if(GUI.Button(new Rect(Screen.width/2 - 60, Screen.height/2 + 108, 120, 40), "Terug", tabKnopStyle)){
					rugzak = true;
					rugzakUitleg = false;
					Achtergrond = rugzakAchtergrond;
				}
			}
		}
	}

	/// <summary>
	/// Handles a click on grid slot knopnummer. Left clicks either merge the hand into a matching
	/// stack or swap hand and slot. Right clicks try to use the slot item and otherwise drop a
	/// single held item into the slot.
	/// </summary>
	public virtual void ActieveerRugzakKnop(int knopnummer, int muisknop){
		if (muisknop == 0){
			bool isGestackt = false;
			// Merging happens only when the held id is stackable and the slot already holds that
			// same id. In every other case, including an empty hand or an empty slot, the code
			// falls through to the swap below.
			if (ItemScript.stackItemList[tijdelijkItem] && displayInventoryList[knopnummer] == tijdelijkItem){
				isGestackt = true;

				int plaatsBeschikbaar = 0;
				
				if (rugzakAlgemeen){
					// Room left in the stack is maxStack minus the current count. For example,
					// with max 10, a slot count of 7 and 5 in hand, the room is 3: the slot
					// becomes 10 and 2 stay in hand. With 2 in hand, the slot becomes 9 and the
					// hand is emptied.
					plaatsBeschikbaar = ItemScript.maxStackList[displayInventoryList[knopnummer]] - aantalGeneralInventoryList[knopnummer];
					if (dragAantal < plaatsBeschikbaar){
						aantalGeneralInventoryList[knopnummer] += dragAantal;
						dragAantal = 0;
					} else {
						aantalGeneralInventoryList[knopnummer] += plaatsBeschikbaar;
						dragAantal -= plaatsBeschikbaar;
					}
				}
				
				if (rugzakMagie){
					plaatsBeschikbaar = ItemScript.maxStackList[displayInventoryList[knopnummer]] - aantalMagicInventoryList[knopnummer];
					if (dragAantal < plaatsBeschikbaar){
						aantalMagicInventoryList[knopnummer] += dragAantal;
						dragAantal = 0;
					} else {
						aantalMagicInventoryList[knopnummer] += plaatsBeschikbaar;
						dragAantal -= plaatsBeschikbaar;
					}
				}	
				
				if (rugzakKruiden){
					plaatsBeschikbaar = ItemScript.maxStackList[displayInventoryList[knopnummer]] - aantalHerbInventoryList[knopnummer];
					if (dragAantal < plaatsBeschikbaar){
						aantalHerbInventoryList[knopnummer] += dragAantal;
						dragAantal = 0;
					} else {
						aantalHerbInventoryList[knopnummer] += plaatsBeschikbaar;
						dragAantal -= plaatsBeschikbaar;
					}
				}

				// A merge that used up the whole hand also clears the held id and its image.
				if (dragAantal == 0){
					tijdelijkItem = 0;
					dragItem = itemImageList[tijdelijkItem];
				}
			}
			if (!isGestackt){
				// Swap: hand and slot trade id and count. For example, holding id 5 x3 over a slot
				// with id 8 x1 leaves the slot at 5 x3 and the hand at 8 x1. Picking up from a
				// slot and putting into an empty slot are both this same swap.
				tijdelijkGetal = tijdelijkItem;
				tijdelijkAantal = dragAantal;

				if (rugzakAlgemeen){
					tijdelijkItem = generalInventoryList[knopnummer];
					generalInventoryList[knopnummer] = tijdelijkGetal;
					dragAantal = aantalGeneralInventoryList[knopnummer];
					aantalGeneralInventoryList[knopnummer] = tijdelijkAantal;
				}
				
				if (rugzakMagie){
					tijdelijkItem = magicInventoryList[knopnummer];
					magicInventoryList[knopnummer] = tijdelijkGetal;
					dragAantal = aantalMagicInventoryList[knopnummer];
					aantalMagicInventoryList[knopnummer] = tijdelijkAantal;		
				}
				
				if (rugzakKruiden){
					tijdelijkItem = herbInventoryList[knopnummer];
					herbInventoryList[knopnummer] = tijdelijkGetal;
					dragAantal = aantalHerbInventoryList[knopnummer];
					aantalHerbInventoryList[knopnummer] = tijdelijkAantal;
				}
	
				dragItem = itemImageList[tijdelijkItem];
				// Records the origin slot, so plaatsHandItemTerug can return the item here.
				afkomstItem = knopnummer;
			}
		} else if (muisknop == 1){
			if (rugzakAlgemeen){
				if (!gebruikScript.Gebruik(generalInventoryList[knopnummer], knopnummer, aantalGeneralInventoryList[knopnummer], tijdelijkItem, tijdelijkAantal)){
					if (generalInventoryList[knopnummer] == 0 && dragAantal > 0){
						dragAantal -= 1;
						// Writing through displayInventoryList reaches generalInventoryList
						// because on this sub-tab both point at the same array.
						displayInventoryList[knopnummer] = tijdelijkItem;
						aantalGeneralInventoryList[knopnummer]++;

						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					} else if (generalInventoryList[knopnummer] == tijdelijkItem && dragAantal > 0 && aantalGeneralInventoryList[knopnummer] < ItemScript.maxStackList[generalInventoryList[knopnummer]]){
						dragAantal -= 1;
						
						aantalGeneralInventoryList[knopnummer]++;
						
						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					}
				}
			} else if (rugzakMagie){
				if (!gebruikScript.Gebruik(magicInventoryList[knopnummer], knopnummer, aantalMagicInventoryList[knopnummer], tijdelijkItem, tijdelijkAantal)){
					if (magicInventoryList[knopnummer] == 0 && dragAantal > 0){
						dragAantal -= 1;
						displayInventoryList[knopnummer] = tijdelijkItem;
						aantalMagicInventoryList[knopnummer]++;
						
						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					} else if (magicInventoryList[knopnummer] == tijdelijkItem && dragAantal > 0){
						dragAantal -= 1;
						aantalMagicInventoryList[knopnummer]++;
						
						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					}
				}
			} else if (rugzakKruiden){
				if (!gebruikScript.Gebruik(herbInventoryList[knopnummer], knopnummer, aantalHerbInventoryList[knopnummer], tijdelijkItem, tijdelijkAantal)){
					if (herbInventoryList[knopnummer] == 0 && dragAantal > 0){
						dragAantal -= 1;
						displayInventoryList[knopnummer] = tijdelijkItem;
						aantalHerbInventoryList[knopnummer]++;
						
						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					} else if (herbInventoryList[knopnummer] == tijdelijkItem && dragAantal > 0){
						dragAantal -= 1;
						aantalHerbInventoryList[knopnummer]++;
						
						if (dragAantal == 0) tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					}
				}
			}
		}
	}

	/// <summary>
	/// Copies the count of slot knopnummer in the active sub-tab into the shared
	/// aantalDisplayString field, which OnGUI reads right after each call.
	/// </summary>
	public virtual void bepaalAantalString(int knopnummer){
		if (rugzakAlgemeen) aantalDisplayString = aantalGeneralInventoryList[knopnummer];
		if (rugzakMagie) aantalDisplayString = aantalMagicInventoryList[knopnummer];
		if (rugzakKruiden) aantalDisplayString = aantalHerbInventoryList[knopnummer];
	}

	/// <summary>
	/// Adds Aantal of item Voorwerp to the general array. It does nothing at all when the item's
	/// name entry is empty.
	/// </summary>
	public virtual void Toevoegen(int Voorwerp, int Aantal){
		if (!ItemScript.itemNameList[Voorwerp].Equals("")){

		bool isIngestackt = false;
		// A stackable item joins the first slot that already holds its id. There is no
		// maxStackList check here, so a stack can grow past the maximum.
		if (ItemScript.stackItemList[Voorwerp]){
			int locatieInInventory = AlgemeenItemAanwezig(Voorwerp);
			if (locatieInInventory >= 0){
				aantalGeneralInventoryList[locatieInInventory] += Aantal;
				isIngestackt = true;
			} 
		}
		if (!isIngestackt){
		
		// Finds the first empty slot. Setting i to 23 ends the loop after this pass. If every slot
		// is taken, the index stays -1 and nothing is stored.
		int locatieInInventory = -1;
			for (int i = 0; i <= 23; i++){
				if (generalInventoryList[i] == 0){
					locatieInInventory = i;
					i = 23;
				}
			}
		//Toevoegen
		if (locatieInInventory != -1){
			generalInventoryList[locatieInInventory] = Voorwerp;
			aantalGeneralInventoryList[locatieInInventory] = Aantal;
		}

		}
		// Runs whether or not the item was placed.
		save();
		}
	}

	/// <summary>
	/// Same steps as Toevoegen, applied to the magic arrays.
	/// </summary>
	public virtual void magieToevoegen(int Voorwerp, int Aantal){
		if (!ItemScript.itemNameList[Voorwerp].Equals("")){

			bool isIngestackt = false;
			if (ItemScript.stackItemList[Voorwerp]){
				int locatieInInventory = MagieItemAanwezig(Voorwerp);
				if (locatieInInventory >= 0){
					aantalMagicInventoryList[locatieInInventory] += Aantal;
					isIngestackt = true;
				} 
			}
			if (!isIngestackt){
				
				int locatieInInventory = -1;
				for (int i = 0; i <= 23; i++){
					if (magicInventoryList[i] == 0){
						locatieInInventory = i;
						i = 23;
					}
				}
				//Toevoegen
				if (locatieInInventory != -1){
					magicInventoryList[locatieInInventory] = Voorwerp;
					aantalMagicInventoryList[locatieInInventory] = Aantal;
				}
				
			}
			save();
		}
	}

	/// <summary>
	/// Same steps as Toevoegen, applied to the herb arrays.
	/// </summary>
	public virtual void kruidenToevoegen(int Voorwerp, int Aantal){
		if (!ItemScript.itemNameList[Voorwerp].Equals("")){
			
			bool isIngestackt = false;
			if (ItemScript.stackItemList[Voorwerp]){
				int locatieInInventory = KruidenItemAanwezig(Voorwerp);
				if (locatieInInventory >= 0){
					aantalHerbInventoryList[locatieInInventory] += Aantal;
					isIngestackt = true;
				} 
			}
			if (!isIngestackt){
				
				int locatieInInventory = -1;
				for (int i = 0; i <= 23; i++){
					if (herbInventoryList[i] == 0){
						locatieInInventory = i;
						i = 23;
					}
				}
				//Toevoegen
				if (locatieInInventory != -1){
					herbInventoryList[locatieInInventory] = Voorwerp;
					aantalHerbInventoryList[locatieInInventory] = Aantal;
				}
				
			}
			save();
		}
	}

	/// <summary>
	/// Searches from slot 23 down, so only the highest-indexed slot holding Voorwerp is cleared,
	/// and its whole stack goes regardless of count. Save runs even when nothing matched.
	/// </summary>
	public virtual void VerwijderItem(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 23; i > -1; i--){
			if (generalInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = -1;
			}
		}
		if (locatieInInventory != -1){
			generalInventoryList[locatieInInventory] = 0;
			aantalGeneralInventoryList[locatieInInventory] = 0;
		}
		save();
	}

	public virtual void VerwijderMagieItem(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 23; i > -1; i--){
			if (magicInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = -1;
			}
		}
		if (locatieInInventory != -1){
			magicInventoryList[locatieInInventory] = 0;
			aantalMagicInventoryList[locatieInInventory] = 0;
		}
		save();
	}

	public virtual void VerwijderKruidenItem(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 23; i > -1; i--){
			if (herbInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = -1;
			}
		}
		if (locatieInInventory != -1){
			herbInventoryList[locatieInInventory] = 0;
			aantalHerbInventoryList[locatieInInventory] = 0;
		}
		save();
	}

	/// <summary>
	/// Overwrites the slot directly, with no check of the index, the id or the stack limit.
	/// </summary>
	public virtual void PlaatsItem(int Plaats, int ItemCode, int ItemAantal){
		generalInventoryList[Plaats] = ItemCode;
		aantalGeneralInventoryList[Plaats] = ItemAantal;
		save();
	}

	public virtual void PlaatsMagieItem(int Plaats, int ItemCode, int ItemAantal){
		magicInventoryList[Plaats] = ItemCode;
		aantalMagicInventoryList[Plaats] = ItemAantal;
		save();
	}

	public virtual void PlaatsKruidenItem(int Plaats, int ItemCode, int ItemAantal){
		herbInventoryList[Plaats] = ItemCode;
		aantalHerbInventoryList[Plaats] = ItemAantal;
		save();
	}

	/// <summary>
	/// Returns true when at least one general slot has id 0.
	/// </summary>
	public virtual bool PlaatsVrij(){
		int plaatsenOver = 0;
		for (int i = 0; i <= 23; i++){
			if (generalInventoryList[i] == 0) plaatsenOver++;
		}
		return !(plaatsenOver == 0);
	}

	public virtual bool MagiePlaatsVrij(){
		int plaatsenOver = 0;
		for (int i = 0; i <= 23; i++){
			if (magicInventoryList[i] == 0) plaatsenOver++;
		}
		return !(plaatsenOver == 0);
	}

	public virtual bool KruidenPlaatsVrij(){
		int plaatsenOver = 0;
		for (int i = 0; i <= 23; i++){
			if (herbInventoryList[i] == 0) plaatsenOver++;
		}
		return !(plaatsenOver == 0);
	}

	/// <summary>
	/// Index of the first general slot holding Voorwerp, or -1. Toevoegen uses it to find a stack
	/// to join.
	/// </summary>
	public virtual int AlgemeenItemAanwezig(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 0; i <= 23; i++){
			if (generalInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = 23;
			}
		}
		return locatieInInventory;
	}

	public virtual int MagieItemAanwezig(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 0; i <= 23; i++){
			if (magicInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = 23;
			}
		}
		return locatieInInventory;
	}

	public virtual int KruidenItemAanwezig(int Voorwerp){
		int locatieInInventory = -1;
		for (int i = 0; i <= 23; i++){
			if (herbInventoryList[i] == Voorwerp){
				locatieInInventory = i;
				i = 23;
			}
		}
		return locatieInInventory;
	}

	/// <summary>
	/// For stackable items this adds up the counts, for example slots with 4 and 6 give 10. For
	/// other items it counts the slots that hold the id.
	/// </summary>
	public virtual int AantalAlgemeenItemAanwezig(int Voorwerp){
		int aanwezig = 0;
		int i;
		if (ItemScript.stackItemList[Voorwerp]){
			i = 0;
			while (i <= 23){
				if (generalInventoryList[i] == Voorwerp) aanwezig += aantalGeneralInventoryList[i];
				i++;
			}
		} else {
			i = 0;
			while (i <= 23){
				if (generalInventoryList[i] == Voorwerp) aanwezig += 1;
				i++;
			}
		}
		return aanwezig;
	}

	public virtual int AantalKruidenItemAanwezig(int Voorwerp){
		int aanwezig = 0;
		int i;
		if (ItemScript.stackItemList[Voorwerp]){
			i = 0;
			while (i <= 23){
				if (herbInventoryList[i] == Voorwerp) aanwezig += aantalHerbInventoryList[i];
				i++;
			}
		} else {
			i = 0;
			while (i <= 23){
				if (herbInventoryList[i] == Voorwerp) aanwezig += 1;
				i++;
			}
		}
		return aanwezig;
	}

	public virtual int AantalMagieItemAanwezig(int Voorwerp){
		int aanwezig = 0;
		int i;
		if (ItemScript.stackItemList[Voorwerp]){
			i = 0;
			while (i <= 23){
				if (magicInventoryList[i] == Voorwerp) aanwezig += aantalMagicInventoryList[i];
				i++;
			}
		} else {
			i = 0;
			while (i <= 23){
				if (magicInventoryList[i] == Voorwerp) aanwezig += 1;
				i++;
			}
		}
		return aanwezig;
	}
	
	/// <summary>
	/// menuOpen stands for the escape menu. Update and openInventoryMenu read it.
	/// </summary>
	public virtual void OpenOfSluitMenu(){
		menuOpen = !menuOpen;
	}
	
	/// <summary>
	/// Returns the live array, so a caller's writes change the inventory directly without a save.
	/// </summary>
	public virtual int[] GetGeneralInventory(){
		return generalInventoryList;
	}

	public virtual int[] GetMagicInventory(){
		return magicInventoryList;
	}	

	public virtual int[] GetHerbInventory(){
		return herbInventoryList;
	}	
	public virtual void SetGeneralInventory(object generalInventoryList, object aantalGeneralInventoryList){
		save();
	}

	public virtual void SetMagicInventory(object magicInventoryList){
		save();
	}

	public virtual void SetHerbInventory(object herbInventoryList){
		save();
	}	
	public virtual void Start (){
		// Shares ItemScript's image array. Index 0 is used as the empty-hand image.
		itemImageList = ItemScript.itemImageList;

		sPos.x = Screen.width /2;
		sPos.y = Screen.height/2;
	}

	public virtual void Update (){
		// Puts the held item back before toggling, the same as the close button.
		if (Input.GetKeyDown("i")){
			plaatsHandItemTerug();
			openInventoryMenu();
		}
		
		// When only one of the two windows is open, each block sets look and movement from that
		// window's flag. When both are open neither block runs, so the previous settings stay.
		// When both are closed, both blocks run and look is turned back on.
		if (!menuOpen){
			volgMuisObjectPlayer.enabled = !actief;
			volgMuisObjectCamera.enabled = !actief;
			beweegScript.menuOpen = actief;
		}
		if (!actief){
			volgMuisObjectPlayer.enabled = !menuOpen;
			volgMuisObjectCamera.enabled = !menuOpen;
			beweegScript.menuOpen = menuOpen;
		}
	}

	/// <summary>
	/// Has no effect while the escape menu is open. Otherwise it toggles the window and tells
	/// toolsScript the new state.
	/// </summary>
	public virtual void openInventoryMenu(){
		if (!menuOpen){
			actief = !actief;
			toolsScript.RugzakOpenen(actief);
			if (actief){
				// Opening always resets to the backpack tab and the general sub-tab.
				level = false;
				rugzak = true;
				quests = false;
				pantser = false;
				rugzakUitleg = false;
				Achtergrond = rugzakAchtergrond;

				if (rugzakAlgemeen) generalInventoryList = displayInventoryList;
				if (rugzakMagie) magicInventoryList = displayInventoryList;
				if (rugzakKruiden) herbInventoryList = displayInventoryList;
				displayInventoryList = generalInventoryList;
				rugzakAlgemeen = true;
				rugzakMagie = false;
				rugzakKruiden = false;
			}
			// Saves on both opening and closing.
			save();
		}
	}

	/// <summary>
	/// Returns the held item to its origin slot if that slot is empty, and otherwise adds it
	/// through the sub-tab's add method. The hand is always emptied at the end.
	/// </summary>
	public virtual void plaatsHandItemTerug(){
		if (tijdelijkItem != 0){
			if (rugzakAlgemeen){
				// In general mode, afkomstItem values of 24 and above are read as tool-bar
				// positions, offset by 24.
				if (afkomstItem < 24){

				if (generalInventoryList[afkomstItem] == 0){
					generalInventoryList[afkomstItem] = tijdelijkItem;
					aantalGeneralInventoryList[afkomstItem] = dragAantal;
				} else {
					Toevoegen(tijdelijkItem, dragAantal);
					dragAantal = 0;
					tijdelijkItem = 0;
					dragItem = itemImageList[tijdelijkItem];
				}
			

				} else {
					// An empty tool position gets the tool back through AddTool. Otherwise the
					// item goes into the general inventory.
					if (toolsScript.GetToolByPosition(afkomstItem - 24) == 0){
						toolsScript.AddTool(afkomstItem - 24, true);
					} else {
						Toevoegen(tijdelijkItem, dragAantal);
					}
				}
			
			}

			if (rugzakMagie){
				// The magic and herb branches index afkomstItem directly, without the 24 offset
				// check.
				if (magicInventoryList[afkomstItem] == 0){
					magicInventoryList[afkomstItem] = tijdelijkItem;
					aantalMagicInventoryList[afkomstItem] = dragAantal;
				} else {
					magieToevoegen(tijdelijkItem, dragAantal);
				}
			}	
			
			if (rugzakKruiden){
				if (herbInventoryList[afkomstItem] == 0){
					herbInventoryList[afkomstItem] = tijdelijkItem;
					aantalHerbInventoryList[afkomstItem] = dragAantal;
				} else {
					kruidenToevoegen(tijdelijkItem, dragAantal);
				}
			}
		}
		// Runs even with an empty hand, resetting the cursor image to the index 0 image.
		tijdelijkItem = 0;
		dragAantal = 0;
		dragItem = itemImageList[tijdelijkItem];
	}
	
	public virtual void save(){
		// All saving goes through saveInv.opslaan.
		saveInv.opslaan();
	}
	
	public virtual void ClearGeneralInventory(){
		// Empties all 24 slots and their counts, then saves.
		for (int i = 0; i <= 23; i++){
			generalInventoryList[i] = 0;
			aantalGeneralInventoryList[i] = 0;
		}
		save();
	}

	public virtual void ClearMagicInventory(){
		for (int i = 0; i <= 23; i++){
			magicInventoryList[i] = 0;
			aantalMagicInventoryList[i] = 0;
		}
		save();
	}

	public virtual void ClearHerbInventory(){
		for (int i = 0; i <= 23; i++){
			herbInventoryList[i] = 0;
			aantalHerbInventoryList[i] = 0;
		}
		save();
	}
}
