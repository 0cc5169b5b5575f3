/*
 * Runs a cooking screen: the backpack appears as a 24-slot grid beside a raw-food slot, a product
 * slot and a fuel slot, and a simulated fire's temperature drives cooking and burning. Activeer
 * takes the inventory arrays from InventoryScript and opens the screen. OnGUI draws it each frame
 * and sends clicks to the slot handlers, which all move items through one shared cursor "hand"
 * (tijdelijkItem, dragAantal, dragItem). Update cools the fire and advances cooking while koken is
 * set. Closing writes the arrays back with SetGeneralInventory and saves through saveInv, and
 * while EscapeMenuScript.menu is set nothing is drawn and the fire is frozen.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class KokenScript : MonoBehaviour
{
	public Texture2D achtergrond;

	public InventoryScript InventoryScript;

	/// <summary>
	/// Item id per backpack slot, indices 0 to 23, with 0 meaning an empty slot; taken from
	/// InventoryScript in Activeer and handed back with SetGeneralInventory when the screen closes.
	/// </summary>
	public int[] inventoryList;

	/// <summary>
	/// Stack size per backpack slot, parallel to inventoryList; Activeer assigns InventoryScript's
	/// own array here, so changes made in this script act on that same array.
	/// </summary>
	public int[] aantalInventoryList;

	public Texture2D[] itemImageList;

	/// <summary>
	/// True while the screen is open; OnGUI draws nothing without it, and it is set by Activeer and
	/// cleared by the close buttons.
	/// </summary>
	public bool actief;

	public saveinv saveInv;

	public EscapeMenuScript EscapeMenuScript;

	public ItemScript ItemScript;

	public GUISkin rugzakOpmaak;

	public GUISkin dunneRandenGUI;

	public Texture2D vraagteken;

	public Texture2D rugzakicoon;

	public Texture2D balkachtergrond;

	public Texture2D rodebalk;

	public Texture2D groenebalk;

	public Texture2D oranjebalk;

	public Texture2D blauwebalk;

	public Texture2D grijzebalk;

	public Texture2D scheidingsbalkje;

	public Texture2D legeVis;

	/// <summary>
	/// 1, 2 or 3 picks the blue, orange or red heat bar according to where temperatuur lies against
	/// mintemp and maxtemp; at 0 no heat bar or markers are drawn.
	/// </summary>
	private int warmteniveau;

	/// <summary>
	/// These bar values are 270 minus the shown quantity, and OnGUI draws each bar 278 minus the
	/// value wide, so the fill width is 8 plus the quantity (270 gives 8 px, 120 gives 158 px, the
	/// full grey background).
	/// </summary>
	private int warmtebalkwaarde;

	private int klaarbalkwaarde;

	private int foutenbalkwaarde;

	/// <summary>
	/// Horizontal offsets left of screen centre for the two markers on the heat bar; StartKoken
	/// sets them to 245 minus mintemp and 245 minus maxtemp.
	/// </summary>
	private int balkjelaag;

	private int balkjehoog;

	/// <summary>
	/// True from StartKoken until the food is cooked, burnt or discarded; while set, Update
	/// advances gekookt and verbrand and the raw-food slot refuses changes.
	/// </summary>
	private bool koken;

	/// <summary>
	/// Set when Sluiten is pressed during cooking; it replaces the grid with a confirmation box
	/// until the player confirms or presses the backpack or help button.
	/// </summary>
	private bool bevestigingsvraag;

	private int maxtemp;

	private int mintemp;

	/// <summary>
	/// Fire temperature: each stick used adds 50 up to 150 while cooking, and Update lowers it by
	/// 10 per second down to 0.
	/// </summary>
	private float temperatuur;

	/// <summary>
	/// Cooking and burning progress; whichever reaches 150 first ends cooking with a cooked or a
	/// burnt product.
	/// </summary>
	private float gekookt;

	private float verbrand;

	private int verbrandTempo;

	private int gekooktTempo;

	private Texture2D dragItem;

	/// <summary>
	/// Id of the item held by the mouse cursor, 0 when the hand is empty; every slot handler swaps
	/// or stacks against it, and dragAantal holds its count.
	/// </summary>
	private int tijdelijkItem;

	private int tijdelijkGetal;

	private int dragAantal;

	private int tijdelijkAantal;

	/// <summary>
	/// Item ids that grondstofKnop accepts into the raw-food slot.
	/// </summary>
	public int[] kookitems;

	public int grondstof;

	/// <summary>
	/// Result slot: Update fills it with grondstof + 1 when cooked or grondstof + 2 when burnt, and
	/// productKnop moves it into an empty hand.
	/// </summary>
	public int product;

	/// <summary>
	/// Item in the fuel slot (0 when empty); the slot only takes id 21, and aantalBrandstof counts
	/// it.
	/// </summary>
	public int brandstofType;

	public int aantalBrandstof;

	private bool helpweergeven;

	private string gebruikString;

	private GUIStyle gebruikStyle;

	/// <summary>
	/// All three bars start at 270, that is 8 px wide, so they read as empty before anything
	/// happens.
	/// </summary>
	public KokenScript()
	{
		warmtebalkwaarde = 270;
		klaarbalkwaarde = 270;
		foutenbalkwaarde = 270;
	}

	/// <summary>
	/// Draws the screen each frame in a fixed layout around the screen centre and sends clicks to
	/// the slot handlers with Event.current.button, so 0 is a left click and 1 a right click.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = rugzakOpmaak;
		if (actief)
		{
			// The whole screen is hidden while the escape menu is open, and Update stops the fire
			// clock at the same time.
			if (!EscapeMenuScript.menu)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 158f, 20f), grijzebalk, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 52, 158f, 18f), grijzebalk, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2, 158f, 18f), grijzebalk, ScaleMode.StretchToFill);
				if (warmteniveau == 1)
				{
					// Heat bar width is 278 - (270 - temperatuur) = 8 + temperatuur; at 100
					// degrees it is 108 px of the 158 px background.
					GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18f), blauwebalk, ScaleMode.StretchToFill);
				}
				if (warmteniveau == 2)
				{
					GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18f), oranjebalk, ScaleMode.StretchToFill);
				}
				if (warmteniveau == 3)
				{
					GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18f), rodebalk, ScaleMode.StretchToFill);
				}
				GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 52, 278 - klaarbalkwaarde, 18f), groenebalk, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2, 278 - foutenbalkwaarde, 18f), rodebalk, ScaleMode.StretchToFill);
				if (warmteniveau > 0)
				{
					// A marker drawn at centre minus offset lies 250 - offset px into the bar; for
					// grondstof 25 the high marker offset is 245 - 125 = 120, so it sits 130 px
					// in, close to where the fill ends at maxtemp.
					GUI.DrawTexture(new Rect(Screen.width / 2 - balkjelaag, Screen.height / 2 - 104, 4f, 21f), scheidingsbalkje, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width / 2 - balkjehoog, Screen.height / 2 - 104, 4f, 21f), scheidingsbalkje, ScaleMode.StretchToFill);
				}
				// The background label is drawn after the bars, so its texture lies over them in
				// the layer order.
				GUI.Label(new Rect(Screen.width / 2 - 282, Screen.height / 2 - 145, achtergrond.width, achtergrond.height), achtergrond);
				Event e = Event.current;
				if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 133, 104f, 50f), rugzakicoon))
				{
					helpweergeven = false;
					bevestigingsvraag = false;
				}
				// Opening help first returns the held item to the backpack, since the grid that
				// could take it is hidden.
				if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 133, 104f, 50f), vraagteken))
				{
					helpweergeven = true;
					bevestigingsvraag = false;
					PlaatsHandItemTerug();
				}
				if (GUI.Button(new Rect(Screen.width / 2 + 158, Screen.height / 2 - 133, 104f, 50f), "Sluiten"))
				{
					// Closing straight away is only allowed when not cooking; otherwise the
					// confirmation question is shown instead.
					if (!koken)
					{
						actief = false;
						PlaatsHandItemTerug();
						// Writes the arrays back before OpenOfSluitMenu so the general inventory
						// sees the changes made here.
						InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
						InventoryScript.OpenOfSluitMenu();
					}
					else
					{
						bevestigingsvraag = true;
					}
				}
				GUI.skin = dunneRandenGUI;
				if ((!helpweergeven) && (!bevestigingsvraag))
				{
					// The 24 buttons form 4 rows of 6 at 54 px steps, so slot index is row * 6 +
					// column; each shows its item's image and its stack count at offset (32, 33).
					if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[0]]))
					{
						rugzakKnop(0, e.button);
					}
					if (aantalInventoryList[0] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[0], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[1]]))
					{
						rugzakKnop(1, e.button);
					}
					if (aantalInventoryList[1] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[1], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[2]]))
					{
						rugzakKnop(2, e.button);
					}
					if (aantalInventoryList[2] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[2], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 104, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[3]]))
					{
						rugzakKnop(3, e.button);
					}
					if (aantalInventoryList[3] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 104 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[3], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 158, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[4]]))
					{
						rugzakKnop(4, e.button);
					}
					if (aantalInventoryList[4] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 158 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[4], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 212, Screen.height / 2 - 79, 50f, 50f), itemImageList[inventoryList[5]]))
					{
						rugzakKnop(5, e.button);
					}
					if (aantalInventoryList[5] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 212 + 32, Screen.height / 2 - 79 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[5], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[6]]))
					{
						rugzakKnop(6, e.button);
					}
					if (aantalInventoryList[6] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[6], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[7]]))
					{
						rugzakKnop(7, e.button);
					}
					if (aantalInventoryList[7] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[7], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[8]]))
					{
						rugzakKnop(8, e.button);
					}
					if (aantalInventoryList[8] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[8], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 104, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[9]]))
					{
						rugzakKnop(9, e.button);
					}
					if (aantalInventoryList[9] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 104 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[9], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 158, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[10]]))
					{
						rugzakKnop(10, e.button);
					}
					if (aantalInventoryList[10] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 158 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[10], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 212, Screen.height / 2 - 25, 50f, 50f), itemImageList[inventoryList[11]]))
					{
						rugzakKnop(11, e.button);
					}
					if (aantalInventoryList[11] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 212 + 32, Screen.height / 2 - 25 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[11], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[12]]))
					{
						rugzakKnop(12, e.button);
					}
					if (aantalInventoryList[12] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[12], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[13]]))
					{
						rugzakKnop(13, e.button);
					}
					if (aantalInventoryList[13] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[13], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[14]]))
					{
						rugzakKnop(14, e.button);
					}
					if (aantalInventoryList[14] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[14], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 104, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[15]]))
					{
						rugzakKnop(15, e.button);
					}
					if (aantalInventoryList[15] != 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 104 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[15], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 158, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[16]]))
					{
						rugzakKnop(16, e.button);
					}
					if (aantalInventoryList[16] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 158 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[16], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 212, Screen.height / 2 + 29, 50f, 50f), itemImageList[inventoryList[17]]))
					{
						rugzakKnop(17, e.button);
					}
					if (aantalInventoryList[17] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 212 + 32, Screen.height / 2 + 29 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[17], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[18]]))
					{
						rugzakKnop(18, e.button);
					}
					if (aantalInventoryList[18] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[18], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[19]]))
					{
						rugzakKnop(19, e.button);
					}
					if (aantalInventoryList[19] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[19], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[20]]))
					{
						rugzakKnop(20, e.button);
					}
					if (aantalInventoryList[20] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[20], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 104, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[21]]))
					{
						rugzakKnop(21, e.button);
					}
					if (aantalInventoryList[21] != 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 104 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[21], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 158, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[22]]))
					{
						rugzakKnop(22, e.button);
					}
					if (aantalInventoryList[22] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 158 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[22], string.Empty), "stacklabel");
					}
					if (GUI.Button(new Rect(Screen.width / 2 + 212, Screen.height / 2 + 83, 50f, 50f), itemImageList[inventoryList[23]]))
					{
						rugzakKnop(23, e.button);
					}
					if (aantalInventoryList[23] > 0)
					{
						GUI.Label(new Rect(Screen.width / 2 + 212 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalInventoryList[23], string.Empty), "stacklabel");
					}
				}
				else if ((helpweergeven) && (!bevestigingsvraag))
				{
					// Help text in the game's language, built with the Boo runtime string
					// concatenation and shown in place of the grid.
					string help = "<size=17>Koken</size>\nVerzameld voedsel kun je hier koken.\n";
					help = RuntimeServices.op_Addition(help, "Je hebt ook stokken nodig. Gebruik\n");
					help = RuntimeServices.op_Addition(help, "hiervoor je bijl (RMK) op gehakt hout.\n");
					help = RuntimeServices.op_Addition(help, "Plaats je voedsel en stokken op hun plaats.\n");
					help = RuntimeServices.op_Addition(help, "Klik nu op \"gebruik\" om te beginnen.\n");
					help = RuntimeServices.op_Addition(help, "Je kunt niet stoppen tijdens het koken.\n");
					help = RuntimeServices.op_Addition(help, "Houd het vuur warm genoeg met stokken.\n");
					help = RuntimeServices.op_Addition(help, "Als je het vuur te warm laat worden zal\n");
					help = RuntimeServices.op_Addition(help, "je voedsel verbranden.");
					GUI.Box(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 79, 320f, 212f), help, "lichte box");
				}
				else if (bevestigingsvraag)
				{
					string bevestiging = "\nHet voedsel dat je op dit moment\n";
					bevestiging = RuntimeServices.op_Addition(bevestiging, "aan het koken bent, zal verloren gaan.\nWeet je zeker dat je dit menu wilt sluiten?");
					GUI.Box(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 79, 320f, 212f), bevestiging, "lichte box");
					// Confirming discards the food being cooked and puts every cooking field back
					// to its start values before the inventory is written back and saved.
					if (GUI.Button(new Rect(Screen.width / 2 + 27, Screen.height / 2 + 35, 150f, 50f), "Toch Sluiten"))
					{
						actief = false;
						koken = false;
						grondstof = 0;
						verbrand = 0f;
						gekookt = 0f;
						balkjehoog = 0;
						balkjelaag = 0;
						temperatuur = 0f;
						// Heat level is reset to 2 instead of 0, so the orange heat bar stays
						// drawn after this reset.
						warmteniveau = 2;
						warmtebalkwaarde = 270;
						klaarbalkwaarde = 270;
						foutenbalkwaarde = 270;
						bevestigingsvraag = false;
						helpweergeven = false;
						PlaatsHandItemTerug();
						InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
						InventoryScript.OpenOfSluitMenu();
						saveInv.opslaan();
					}
				}
				// An empty raw-food slot shows the legeVis texture instead of itemImageList[0].
				if (grondstof != 0)
				{
					if (GUI.Button(new Rect(Screen.width / 2 - 243, Screen.height / 2 + 29, 50f, 50f), itemImageList[grondstof]))
					{
						grondstofKnop();
					}
				}
				else if (GUI.Button(new Rect(Screen.width / 2 - 243, Screen.height / 2 + 29, 50f, 50f), legeVis))
				{
					grondstofKnop();
				}
				if (GUI.Button(new Rect(Screen.width / 2 - 139, Screen.height / 2 + 29, 50f, 50f), itemImageList[product]))
				{
					productKnop();
				}
				// The fuel button always shows the image of item 21, whatever is in the slot, and
				// its count label is drawn even at 0.
				if (GUI.Button(new Rect(Screen.width / 2 - 243, Screen.height / 2 + 83, 50f, 50f), itemImageList[21]))
				{
					brandstofKnop(e.button);
				}
				GUI.Label(new Rect(Screen.width / 2 - 243 + 32, Screen.height / 2 + 83 + 33, 13f, 15f), RuntimeServices.op_Addition(aantalBrandstof, string.Empty), "stacklabel");
				// Start, Gebruik and Stop are labels only; each click runs the same
				// gebruikBranstof, which does nothing while the fuel slot is empty.
				if (koken)
				{
					if (aantalBrandstof > 0)
					{
						gebruikString = "Gebruik";
					}
					else
					{
						gebruikStyle = (gebruikString = "Stop");
					}
				}
				else
				{
					gebruikString = "Start";
				}
				if (GUI.Button(new Rect(Screen.width / 2 - 189, Screen.height / 2 + 83, 100f, 50f), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size=18>", gebruikString), "</size>")))
				{
					PlaatsHandItemTerug();
					gebruikBranstof();
				}
				// The held item follows the mouse; Input.mousePosition counts y from the bottom,
				// so it is flipped against Screen.height for GUI coordinates.
				GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 50f, 50f), dragItem);
				if (dragAantal > 0)
				{
					GUI.Label(new Rect(Input.mousePosition.x + 22, Screen.height - Input.mousePosition.y + 33, 20f, 15f), RuntimeServices.op_Addition(dragAantal, string.Empty), "stacklabel");
				}
			}
		}
	}

	/// <summary>
	/// Handles a click on backpack slot knopnummer. Shift with left click moves a stack of item 21
	/// into the fuel slot; a plain left click swaps the slot with the hand or merges matching
	/// stackable items; a right click drops one held item into an empty or matching slot.
	/// </summary>
	public virtual void rugzakKnop(int knopnummer, int muisknop)
	{
		if (muisknop == 0)
		{
			bool stack = false;
			int ruimteStack = 0;
			if ((Input.GetKey(KeyCode.LeftShift)) || (Input.GetKey(KeyCode.RightShift)))
			{
				// With Shift only item 21 reacts; any other item in the slot leaves everything
				// unchanged.
				if ((muisknop == 0) && (inventoryList[knopnummer] == 21))
				{
					if (ItemScript.stackItemList[inventoryList[knopnummer]])
					{
						if (brandstofType == inventoryList[knopnummer])
						{
							stack = true;
							// Room left in the fuel stack; if the maximum is 20, the fuel slot
							// holds 15 and the backpack slot 8, room is 5, so the fuel slot
							// becomes 20 and 3 stay in the backpack.
							ruimteStack = ItemScript.maxStackList[brandstofType] - aantalBrandstof;
							if (aantalInventoryList[knopnummer] < ruimteStack)
							{
								aantalBrandstof += aantalInventoryList[knopnummer];
								aantalInventoryList[knopnummer] = 0;
							}
							else
							{
								aantalBrandstof += ruimteStack;
								aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] - ruimteStack;
							}
							if (aantalInventoryList[knopnummer] == 0)
							{
								inventoryList[knopnummer] = 0;
							}
						}
					}
					// When no merge happened (different fuel type or a non-stacking item) the slot
					// and the fuel slot trade item and count, so an empty fuel slot simply takes
					// the whole stack.
					if (!stack)
					{
						tijdelijkGetal = brandstofType;
						brandstofType = inventoryList[knopnummer];
						inventoryList[knopnummer] = tijdelijkGetal;
						tijdelijkAantal = aantalBrandstof;
						aantalBrandstof = aantalInventoryList[knopnummer];
						aantalInventoryList[knopnummer] = tijdelijkAantal;
					}
				}
			}
			else
			{
				// Merging needs the held item to be stackable and equal to the slot's item; a
				// count equal to the room also empties the hand through the else branch.
				if (ItemScript.stackItemList[tijdelijkItem])
				{
					if (inventoryList[knopnummer] == tijdelijkItem)
					{
						stack = true;
						// Example: maximum 10, slot holds 7, hand 5 gives room 3, so the slot
						// becomes 10 and the hand keeps 2 of the item.
						ruimteStack = ItemScript.maxStackList[inventoryList[knopnummer]] - aantalInventoryList[knopnummer];
						if (dragAantal < ruimteStack)
						{
							aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + dragAantal;
							dragAantal = 0;
						}
						else
						{
							aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + ruimteStack;
							dragAantal -= ruimteStack;
						}
						if (dragAantal == 0)
						{
							tijdelijkItem = 0;
							dragItem = itemImageList[tijdelijkItem];
						}
					}
				}
				// Otherwise hand and slot swap item and count, which also covers picking up from a
				// slot with an empty hand and putting down into an empty slot.
				if (!stack)
				{
					tijdelijkGetal = tijdelijkItem;
					tijdelijkItem = inventoryList[knopnummer];
					inventoryList[knopnummer] = tijdelijkGetal;
					dragItem = itemImageList[tijdelijkItem];
					tijdelijkAantal = dragAantal;
					dragAantal = aantalInventoryList[knopnummer];
					aantalInventoryList[knopnummer] = tijdelijkAantal;
				}
			}
		}
		else if (muisknop == 1)
		{
			// Right click places one item: into an empty slot it sets the item id, onto a matching
			// slot only while that stack is below its maximum.
			if ((inventoryList[knopnummer] == 0) && (dragAantal > 0))
			{
				dragAantal--;
				inventoryList[knopnummer] = tijdelijkItem;
				aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + 1;
				if (dragAantal == 0)
				{
					tijdelijkItem = 0;
				}
				dragItem = itemImageList[tijdelijkItem];
			}
			else if ((inventoryList[knopnummer] == tijdelijkItem) && (dragAantal > 0) && (aantalInventoryList[knopnummer] < ItemScript.maxStackList[inventoryList[knopnummer]]))
			{
				dragAantal--;
				aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + 1;
				if (dragAantal == 0)
				{
					tijdelijkItem = 0;
				}
				dragItem = itemImageList[tijdelijkItem];
			}
		}
	}

	/// <summary>
	/// Handles the fuel slot: Shift moves the whole fuel stack back to the backpack, a left click
	/// swaps or merges with the hand when it is empty or holds item 21, and a right click with item
	/// 21 in hand adds one.
	/// </summary>
	public virtual void brandstofKnop(int muisknop)
	{
		if ((Input.GetKey(KeyCode.LeftShift)) || (Input.GetKey(KeyCode.RightShift)))
		{
			// ItemAanwezig(0) finds an empty backpack slot; with none free the fuel stays put,
			// even if Toevoegen could have merged it into an existing stack.
			if ((ItemAanwezig(0) != -1) && (aantalBrandstof > 0))
			{
				Toevoegen(brandstofType, aantalBrandstof);
				brandstofType = 0;
				aantalBrandstof = 0;
			}
		}
		else
		{
			if (muisknop == 0)
			{
				if ((tijdelijkItem == 21) || (tijdelijkItem == 0))
				{
					int ruimteStack = 0;
					bool stack = false;
					// Merge rule matches rugzakKnop: room is the maximum stack minus
					// aantalBrandstof, and anything that does not fit stays in the hand.
					if (ItemScript.stackItemList[brandstofType])
					{
						if (brandstofType == tijdelijkItem)
						{
							stack = true;
							ruimteStack = ItemScript.maxStackList[brandstofType] - aantalBrandstof;
							if (dragAantal < ruimteStack)
							{
								aantalBrandstof += dragAantal;
								dragAantal = 0;
							}
							else
							{
								aantalBrandstof += ruimteStack;
								dragAantal -= ruimteStack;
							}
							if (dragAantal == 0)
							{
								tijdelijkItem = 0;
								dragItem = itemImageList[tijdelijkItem];
							}
						}
					}
					if (!stack)
					{
						tijdelijkGetal = tijdelijkItem;
						tijdelijkItem = brandstofType;
						brandstofType = tijdelijkGetal;
						dragItem = itemImageList[tijdelijkItem];
						tijdelijkAantal = dragAantal;
						dragAantal = aantalBrandstof;
						aantalBrandstof = tijdelijkAantal;
					}
				}
			}
			else if ((muisknop == 1) && (tijdelijkItem == 21))
			{
				// Right click places one stick into an empty fuel slot or onto a fuel stack below
				// its maximum stack size.
				if ((brandstofType == 0) && (dragAantal > 0))
				{
					dragAantal--;
					brandstofType = tijdelijkItem;
					aantalBrandstof++;
					if (dragAantal == 0)
					{
						tijdelijkItem = 0;
					}
					dragItem = itemImageList[tijdelijkItem];
				}
				else if ((brandstofType == tijdelijkItem) && (dragAantal > 0) && (aantalBrandstof < ItemScript.maxStackList[brandstofType]))
				{
					dragAantal--;
					aantalBrandstof++;
					if (dragAantal == 0)
					{
						tijdelijkItem = 0;
					}
					dragItem = itemImageList[tijdelijkItem];
				}
			}
		}
	}

	/// <summary>
	/// Swaps the hand with the raw-food slot, but only while not cooking and only when the held
	/// item appears in kookitems, so an empty hand can pick up the food only if 0 is in that list.
	/// </summary>
	public virtual void grondstofKnop()
	{
		if (!koken)
		{
			bool aanwezig = false;
			int i = 0;
			// Linear search; setting i to the length ends the loop once a match is found.
			while (i < kookitems.Length)
			{
				if (tijdelijkItem == kookitems[i])
				{
					aanwezig = true;
					i = kookitems.Length;
				}
				i++;
			}
			if (aanwezig)
			{
				tijdelijkGetal = tijdelijkItem;
				tijdelijkItem = grondstof;
				grondstof = tijdelijkGetal;
				dragItem = itemImageList[tijdelijkItem];
				tijdelijkAantal = dragAantal;
				// If the swap left something in the hand and the fire is still warm, StartKoken
				// runs at once for the item just placed in the slot.
				if ((tijdelijkItem != 0) && (!(temperatuur <= 0f)))
				{
					StartKoken();
				}
			}
		}
	}

	/// <summary>
	/// The product can only be taken into an empty hand; the slot is cleared in the same step.
	/// </summary>
	public virtual void productKnop()
	{
		if (tijdelijkItem == 0)
		{
			tijdelijkItem = product;
			product = 0;
			dragItem = itemImageList[tijdelijkItem];
		}
	}

	/// <summary>
	/// Sets cooking speed, burning speed and the allowed temperature band for the current raw food;
	/// only ids 25 and 28 are configured, and any other id keeps the values from the previous call.
	/// </summary>
	public virtual void StartKoken()
	{
		koken = true;
		// Id 25: inside 70..125 cooking gains 6 per second, so 150 takes 25 s; at 125 or above
		// burning gains 35 per second and reaches 150 in about 4.3 s.
		if (grondstof == 25)
		{
			maxtemp = 125;
			mintemp = 70;
			gekooktTempo = 6;
			verbrandTempo = 35;
		}
		if (grondstof == 28)
		{
			maxtemp = 105;
			mintemp = 45;
			gekooktTempo = 12;
			verbrandTempo = 50;
		}
		// Markers sit 245 - temperature from centre: for id 28 that is 140 for maxtemp 105 and 200
		// for mintemp 45.
		balkjehoog = 245 - maxtemp;
		balkjelaag = 245 - mintemp;
	}

	/// <summary>
	/// Spends one stick from the fuel slot. When not cooking, with food in place and the product
	/// slot empty, it starts cooking and lights a cold fire to 50; while cooking it adds 50 degrees
	/// up to 150.
	/// </summary>
	public virtual void gebruikBranstof()
	{
		if (brandstofType != 0)
		{
			bool verbruik = false;
			if ((!koken) && (grondstof != 0) && (product == 0))
			{
				StartKoken();
				// A stick is only used for lighting when the fire is fully cold; if the fire is
				// still warm cooking starts without spending fuel.
				if (temperatuur == 0f)
				{
					verbruik = true;
					temperatuur += 50f;
				}
			}
			else if (koken)
			{
				// Example: at 120 degrees a stick gives 170, capped to 150, and the stick is still
				// used.
				temperatuur += 50f;
				if (!(temperatuur <= 150f))
				{
					temperatuur = 150f;
				}
				verbruik = true;
			}
			// When the last stick is used the fuel type returns to 0, so the slot reads as empty.
			if (verbruik)
			{
				aantalBrandstof--;
				if (aantalBrandstof == 0)
				{
					brandstofType = 0;
				}
			}
		}
	}

	/// <summary>
	/// Runs each frame: cools the fire, advances cooking or burning while koken is set, ends
	/// cooking at 150, and saves the inventory when Escape is pressed.
	/// </summary>
	public virtual void Update()
	{
		// Cooling is 10 degrees per second, so one 50-degree stick lasts about 5 s; the heat bar
		// value only changes while the temperature is above 0.
		if ((!(temperatuur <= 0f)) && (!EscapeMenuScript.menu))
		{
			temperatuur -= 10f * Time.deltaTime;
			warmtebalkwaarde = (int)(270f - temperatuur);
		}
		if (!(temperatuur >= 0f))
		{
			temperatuur = 0f;
		}
		if ((koken) && (!EscapeMenuScript.menu))
		{
			// Below mintemp the level is 1 and cooking progress slips back at a quarter of its
			// rate, never below 0.
			if (!(temperatuur >= mintemp))
			{
				warmteniveau = 1;
				if (!(gekookt <= 0f))
				{
					gekookt -= 0.25f * gekooktTempo * Time.deltaTime;
				}
			}
			if (!(gekookt >= 0f))
			{
				gekookt = 0f;
			}
			// From mintemp up the food cooks at gekooktTempo; below maxtemp the level is 2.
			if (!(temperatuur < mintemp))
			{
				gekookt += gekooktTempo * Time.deltaTime;
				if (!(temperatuur >= maxtemp))
				{
					warmteniveau = 2;
				}
			}
			// At maxtemp or above, burning grows, cooking speeds up by another half (1.5 times in
			// total), and the level is 3; burning progress never goes back down.
			if (!(temperatuur < maxtemp))
			{
				verbrand += verbrandTempo * Time.deltaTime;
				gekookt += 0.5f * gekooktTempo * Time.deltaTime;
				warmteniveau = 3;
			}
			// The burnt check runs first and resets gekookt, so if both reach 150 in the same
			// frame the result is the burnt product (grondstof + 2, for example 27 from 25).
			if (!(verbrand < 150f))
			{
				koken = false;
				product = grondstof + 2;
				grondstof = 0;
				verbrand = 0f;
				gekookt = 0f;
				balkjehoog = 0;
				balkjelaag = 0;
				warmteniveau = 2;
			}
			// Done: the product is grondstof + 1 (for example 29 from 28) and all cooking state
			// returns to its start values.
			if (!(gekookt < 150f))
			{
				koken = false;
				product = grondstof + 1;
				grondstof = 0;
				verbrand = 0f;
				gekookt = 0f;
				balkjehoog = 0;
				balkjelaag = 0;
				warmteniveau = 2;
			}
			// Bars are recalculated after a possible reset, so after a finished batch both shrink
			// back to 8 px.
			foutenbalkwaarde = (int)(270f - verbrand);
			klaarbalkwaarde = (int)(270f - gekookt);
		}
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return;
		}
		// Escape saves the inventory arrays; while cooking, grondstof is stored before and
		// restored after the save calls.
		if (koken)
		{
			int behoud = grondstof;
			InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
			saveInv.opslaan();
			grondstof = behoud;
		}
		else
		{
			InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
			saveInv.opslaan();
		}
	}

	/// <summary>
	/// Shares the item image array from ItemScript, which every image lookup by item id uses.
	/// </summary>
	public virtual void Start()
	{
		itemImageList = ItemScript.itemImageList;
	}

	/// <summary>
	/// Opens the screen once; later calls only save again. The inventory arrays are taken before
	/// OpenOfSluitMenu is called.
	/// </summary>
	public virtual void Activeer()
	{
		if (!actief)
		{
			actief = true;
			inventoryList = InventoryScript.GetGeneralInventory();
			aantalInventoryList = InventoryScript.aantalGeneralInventoryList;
			InventoryScript.OpenOfSluitMenu();
		}
		saveInv.opslaan();
	}

	/// <summary>
	/// Returns the held item and its count to the backpack through Toevoegen and clears the hand;
	/// called before anything that hides the grid or closes the screen.
	/// </summary>
	public virtual void PlaatsHandItemTerug()
	{
		Toevoegen(tijdelijkItem, dragAantal);
		tijdelijkItem = 0;
		dragAantal = 0;
		dragItem = itemImageList[tijdelijkItem];
	}

	/// <summary>
	/// Adds Aantal of item Voorwerp to the backpack. A stackable item is first merged into its
	/// first existing stack if the total stays within the maximum; otherwise the first empty slot
	/// receives the whole amount.
	/// </summary>
	public virtual void Toevoegen(int Voorwerp, int Aantal)
	{
		// Items whose name entry is empty are not added at all.
		if (ItemScript.itemNameList[Voorwerp].Equals(string.Empty))
		{
			return;
		}
		bool opgeslagen = false;
		// Only the first stack of the item is tried; if it is too full the amount goes to a new
		// slot and is not split between stacks.
		if (ItemScript.stackItemList[Voorwerp])
		{
			int stackPosition = ItemAanwezig(Voorwerp);
			if (stackPosition >= 0 && aantalInventoryList[stackPosition] + Aantal <= ItemScript.maxStackList[Voorwerp])
			{
				aantalInventoryList[stackPosition] = aantalInventoryList[stackPosition] + Aantal;
				opgeslagen = true;
			}
		}
		if (opgeslagen)
		{
			return;
		}
		// Slots 0 to 23 are searched in order; setting i to 23 ends the loop after the first empty
		// slot.
		int vrijeplek = -1;
		for (int i = 0; i <= 23; i++)
		{
			if (inventoryList[i] == 0)
			{
				vrijeplek = i;
				i = 23;
			}
		}
		if (vrijeplek != -1)
		{
			inventoryList[vrijeplek] = Voorwerp;
			aantalInventoryList[vrijeplek] = Aantal;
		}
	}

	/// <summary>
	/// Returns the index of the first slot holding Voorwerp, or -1 when none does; with 0 it finds
	/// the first empty slot.
	/// </summary>
	public virtual int ItemAanwezig(int Voorwerp)
	{
		int stackPosition = -1;
		for (int i = 0; i <= 23; i++)
		{
			if (inventoryList[i] == Voorwerp)
			{
				stackPosition = i;
				i = 23;
			}
		}
		return stackPosition;
	}

	public virtual void Main()
	{
	}
}
