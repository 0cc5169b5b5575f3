/*
 * Renders a storage window in which the player moves items between a 24-slot container grid
 * (kastList/aantalKastList) and a 24-slot backpack grid (inventoryList/aantalInventoryList). Each
 * slot holds an item id, where 0 means empty, plus a count, and itemImageList maps each id to its
 * button texture. Activeer opens the window and pulls the backpack arrays from InventoryScript.
 * OnGUI draws both grids every GUI event and routes clicks to KastInvKnop or RugzakInvKnop, which
 * share one "hand" (tijdelijkItem, dragAantal, dragItem) for picking up, swapping, stacking and
 * dropping single units. Closing the window first returns the hand item with PlaatsHandItemTerug,
 * then hands the backpack arrays back to InventoryScript.
 */
using System;
using System.Xml.Serialization;
using Boo.Lang;
using UnityEngine;
using Runtime = Boo.Lang.Runtime;
[System.Serializable]
public class KastScript : MonoBehaviour
{
	/// <summary>
	/// Supplies the backpack arrays in Activeer and receives them back through SetGeneralInventory
	/// when the close button is pressed.
	/// </summary>
	public InventoryScript InventoryScript;
	/// <summary>
	/// Backpack item ids, one per slot; the code reads and writes indices 0 to 23, and 0 marks an
	/// empty slot.
	/// </summary>
	public int[] inventoryList;
	/// <summary>
	/// Stack counts parallel to inventoryList; a count label is drawn only when the value is above
	/// 0.
	/// </summary>
	public int[] aantalInventoryList;
	/// <summary>
	/// Textures indexed by item id, taken from ItemScript in Start; index 0 is what an empty slot
	/// and an empty hand show.
	/// </summary>
	public Texture2D[] itemImageList;
	/// <summary>
	/// Container item ids, one per slot, indices 0 to 23, with 0 as empty; same layout as
	/// inventoryList.
	/// </summary>
	public int[] kastList;
	/// <summary>
	/// Stack counts parallel to kastList.
	/// </summary>
	public int[] aantalKastList;
	/// <summary>
	/// True while the window is open; OnGUI draws nothing while it is false.
	/// </summary>
	public bool actief;
	public string objectnaam = string.Empty;
	public Texture2D achtergrond;
	public Texture2D vraagteken;
	public Texture2D vuilnisbak;
	public ItemScript ItemScript;
	/// <summary>
	/// Asked to save every time Activeer runs, even when the window was already open.
	/// </summary>
	public saveinv saveInv;
	public EscapeMenuScript EscapeMenuScript;
	public GUISkin rugzakOpmaak;
	public GUISkin dunneRandenGUI;
	/// <summary>
	/// Texture drawn under the mouse for the held item; kept equal to itemImageList[tijdelijkItem]
	/// after each hand change.
	/// </summary>
	public Texture2D dragItem;
	public bool dragIsAan;
	/// <summary>
	/// Item id currently held in the hand; 0 means the hand is empty.
	/// </summary>
	public int tijdelijkItem;
	/// <summary>
	/// Scratch value for swapping the hand's item id with a slot's item id.
	/// </summary>
	public int tijdelijkGetal;
	/// <summary>
	/// Number of units held in the hand; reaching 0 resets tijdelijkItem to 0.
	/// </summary>
	public int dragAantal;
	/// <summary>
	/// Scratch value for swapping the hand's count with a slot's count.
	/// </summary>
	private int tijdelijkAantal;
	/// <summary>
	/// Slot index the hand item was last taken from, used by PlaatsHandItemTerug to return it.
	/// </summary>
	private int afkomstItem;
	/// <summary>
	/// True when afkomstItem refers to the backpack grid, false when it refers to the container
	/// grid.
	/// </summary>
	private bool afkomstRugzak;
	public Vector2 plaatsen;
	public Texture2D rugzakicoon;
	public Texture2D onbekendicoon;
	/// <summary>
	/// Unity calls this several times per frame, once for each GUI event, so the whole window is
	/// rebuilt on each call and clicks are handled inside the same pass that draws the buttons.
	/// </summary>
	public virtual void  OnGUI()
	{
		GUI.skin = rugzakOpmaak;
		// The window is hidden while the escape menu is open, which also blocks all slot clicks
		// during that time.
		if (actief && !EscapeMenuScript.menu)
		{
			GUI.Label(new Rect(Screen.width/2-achtergrond.width/2, Screen.height/2-achtergrond.height/2, achtergrond.width, achtergrond.height), achtergrond);
			// Event.current is read once so every slot handler gets the mouse button of the same
			// event: 0 is left and 1 is right.
			Event e = Event.current;
			GUI.Label(new Rect(Screen.width/2-213, Screen.height/2-184, 200, 200), objectnaam, "Titel Label Skin");
			// Closing the window returns the hand item first so it ends up in the arrays that are
			// handed back to InventoryScript on the next line.
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2-198, 105, 50), "Sluiten"))
			{
				actief = false;
				PlaatsHandItemTerug();
				InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
				InventoryScript.OpenOfSluitMenu();
			}
			// Clears the hand without putting the held item anywhere, so the held units are
			// removed from both grids.
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-198, 50, 50), vuilnisbak))
			{
				tijdelijkGetal = 0;
				tijdelijkItem = 0;
				dragAantal = 0;
				dragItem = itemImageList[ 0];
				dragIsAan = false;
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2-198, 50, 50), vraagteken))
			{
			}
			// Slots use a thinner-bordered skin than the title and top buttons.
			GUI.skin = dunneRandenGUI;
			// Container grid: 8 columns at x offsets -218, -163, -109, -55, 0, 54, 108, 162 from
			// screen centre and 3 rows at y offsets -133, -79, -25. Slot k sits at column k % 8
			// and row k / 8; for example, slot 10 is at (-109, -79).
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2-133, 50, 50), itemImageList[kastList[0]]))
			{
				KastInvKnop(0, e.button);
			}
			// The count is drawn only for counts above 0, in the slot's lower right corner at +32,
			// +33. RuntimeServices.op_Addition with an empty string turns the number into the
			// label text.
			if (aantalKastList[0]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[0], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2-133, 50, 50), itemImageList[kastList[ 1]]))
			{
				KastInvKnop(1, e.button);
			}
			if (aantalKastList[ 1]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 1], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2-133, 50, 50), itemImageList[kastList[ 2]]))
			{
				KastInvKnop(2, e.button);
			}
			if (aantalKastList[ 2]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 2], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2-133, 50, 50), itemImageList[kastList[ 3]]))
			{
				KastInvKnop(3, e.button);
			}
			if (aantalKastList[ 3]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 3], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-133, 50, 50), itemImageList[kastList[ 4]]))
			{
				KastInvKnop(4, e.button);
			}
			if (aantalKastList[ 4]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 4], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2-133, 50, 50), itemImageList[kastList[ 5]]))
			{
				KastInvKnop(5, e.button);
			}
			if (aantalKastList[ 5]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 5], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2-133, 50, 50), itemImageList[kastList[ 6]]))
			{
				KastInvKnop(6, e.button);
			}
			if (aantalKastList[ 6]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 6], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2-133, 50, 50), itemImageList[kastList[ 7]]))
			{
				KastInvKnop(7, e.button);
			}
			if (aantalKastList[ 7]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2-133+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 7], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2-79, 50, 50), itemImageList[kastList[ 8]]))
			{
				KastInvKnop(8, e.button);
			}
			if (aantalKastList[ 8]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 8], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2-79, 50, 50), itemImageList[kastList[ 9]]))
			{
				KastInvKnop(9, e.button);
			}
			if (aantalKastList[ 9]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 9], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2-79, 50, 50), itemImageList[kastList[ 10]]))
			{
				KastInvKnop(10, e.button);
			}
			if (aantalKastList[ 10]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 10], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2-79, 50, 50), itemImageList[kastList[ 11]]))
			{
				KastInvKnop(11, e.button);
			}
			if (aantalKastList[ 11]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 11], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-79, 50, 50), itemImageList[kastList[ 12]]))
			{
				KastInvKnop(12, e.button);
			}
			if (aantalKastList[ 12]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 12], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2-79, 50, 50), itemImageList[kastList[ 13]]))
			{
				KastInvKnop(13, e.button);
			}
			if (aantalKastList[ 13]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 13], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2-79, 50, 50), itemImageList[kastList[ 14]]))
			{
				KastInvKnop(14, e.button);
			}
			if (aantalKastList[ 14]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 14], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2-79, 50, 50), itemImageList[kastList[ 15]]))
			{
				KastInvKnop(15, e.button);
			}
			if (aantalKastList[ 15]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2-79+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 15], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2-25, 50, 50), itemImageList[kastList[ 16]]))
			{
				KastInvKnop(16, e.button);
			}
			if (aantalKastList[ 16]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 16], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2-25, 50, 50), itemImageList[kastList[ 17]]))
			{
				KastInvKnop(17, e.button);
			}
			if (aantalKastList[ 17]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 17], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2-25, 50, 50), itemImageList[kastList[ 18]]))
			{
				KastInvKnop(18, e.button);
			}
			if (aantalKastList[ 18]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 18], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2-25, 50, 50), itemImageList[kastList[ 19]]))
			{
				KastInvKnop(19, e.button);
			}
			if (aantalKastList[ 19]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 19], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-25, 50, 50), itemImageList[kastList[ 20]]))
			{
				KastInvKnop(20, e.button);
			}
			if (aantalKastList[ 20]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 20], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2-25, 50, 50), itemImageList[kastList[ 21]]))
			{
				KastInvKnop(21, e.button);
			}
			if (aantalKastList[ 21]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 21], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2-25, 50, 50), itemImageList[kastList[ 22]]))
			{
				KastInvKnop(22, e.button);
			}
			if (aantalKastList[ 22]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 22], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2-25, 50, 50), itemImageList[kastList[ 23]]))
			{
				KastInvKnop(23, e.button);
			}
			if (aantalKastList[ 23]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2-25+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalKastList[ 23], string.Empty), "stacklabel");
			}
			// Backpack grid uses the same 8 column offsets with rows at y +39, +93 and +148, and
			// clicks go to RugzakInvKnop instead.
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 0]]))
			{
				RugzakInvKnop(0, e.button);
			}
			if (aantalInventoryList[ 0]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 0], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 1]]))
			{
				RugzakInvKnop(1, e.button);
			}
			if (aantalInventoryList[ 1]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 1], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 2]]))
			{
				RugzakInvKnop(2, e.button);
			}
			if (aantalInventoryList[ 2]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 2], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 3]]))
			{
				RugzakInvKnop(3, e.button);
			}
			if (aantalInventoryList[ 3]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 3], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 4]]))
			{
				RugzakInvKnop(4, e.button);
			}
			if (aantalInventoryList[ 4]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 4], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 5]]))
			{
				RugzakInvKnop(5, e.button);
			}
			if (aantalInventoryList[ 5]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 5], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 6]]))
			{
				RugzakInvKnop(6, e.button);
			}
			if (aantalInventoryList[ 6]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 6], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2+39, 50, 50), itemImageList[inventoryList[ 7]]))
			{
				RugzakInvKnop(7, e.button);
			}
			if (aantalInventoryList[ 7]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2+39+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 7], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 8]]))
			{
				RugzakInvKnop(8, e.button);
			}
			if (aantalInventoryList[ 8]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 8], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 9]]))
			{
				RugzakInvKnop(9, e.button);
			}
			if (aantalInventoryList[ 9]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 9], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 10]]))
			{
				RugzakInvKnop(10, e.button);
			}
			if (aantalInventoryList[ 10]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 10], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 11]]))
			{
				RugzakInvKnop(11, e.button);
			}
			if (aantalInventoryList[ 11]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 11], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 12]]))
			{
				RugzakInvKnop(12, e.button);
			}
			if (aantalInventoryList[ 12]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 12], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 13]]))
			{
				RugzakInvKnop(13, e.button);
			}
			if (aantalInventoryList[ 13]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 13], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 14]]))
			{
				RugzakInvKnop(14, e.button);
			}
			if (aantalInventoryList[ 14]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 14], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2+93, 50, 50), itemImageList[inventoryList[ 15]]))
			{
				RugzakInvKnop(15, e.button);
			}
			if (aantalInventoryList[ 15]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2+93+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 15], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-218, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 16]]))
			{
				RugzakInvKnop(16, e.button);
			}
			if (aantalInventoryList[ 16]>0)
			{
				GUI.Label(new Rect(Screen.width/2-218+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 16], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-163, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 17]]))
			{
				RugzakInvKnop(17, e.button);
			}
			if (aantalInventoryList[ 17]>0)
			{
				GUI.Label(new Rect(Screen.width/2-163+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 17], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-109, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 18]]))
			{
				RugzakInvKnop(18, e.button);
			}
			if (aantalInventoryList[ 18]>0)
			{
				GUI.Label(new Rect(Screen.width/2-109+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 18], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2-55, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 19]]))
			{
				RugzakInvKnop(19, e.button);
			}
			if (aantalInventoryList[ 19]>0)
			{
				GUI.Label(new Rect(Screen.width/2-55+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 19], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+0, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 20]]))
			{
				RugzakInvKnop(20, e.button);
			}
			if (aantalInventoryList[ 20]>0)
			{
				GUI.Label(new Rect(Screen.width/2+0+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 20], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+54, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 21]]))
			{
				RugzakInvKnop(21, e.button);
			}
			if (aantalInventoryList[ 21]>0)
			{
				GUI.Label(new Rect(Screen.width/2+54+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 21], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+108, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 22]]))
			{
				RugzakInvKnop(22, e.button);
			}
			if (aantalInventoryList[ 22]>0)
			{
				GUI.Label(new Rect(Screen.width/2+108+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 22], string.Empty), "stacklabel");
			}
			if (GUI.Button(new Rect(Screen.width/2+162, Screen.height/2+148, 50, 50), itemImageList[inventoryList[ 23]]))
			{
				RugzakInvKnop(23, e.button);
			}
			if (aantalInventoryList[ 23]>0)
			{
				GUI.Label(new Rect(Screen.width/2+162+32, Screen.height/2+148+33, 13, 15), Runtime.RuntimeServices.op_Addition(aantalInventoryList[ 23], string.Empty), "stacklabel");
			}
			// Input.mousePosition counts y from the bottom of the screen while GUI rects count
			// from the top, hence Screen.height minus y; the held texture follows the cursor.
			GUI.Label(new Rect(Input.mousePosition.x, Screen.height-Input.mousePosition.y, 50, 50), dragItem);
			if (dragAantal>0)
			{
				GUI.Label(new Rect(Input.mousePosition.x+22, Screen.height-Input.mousePosition.y+33, 20, 15), Runtime.RuntimeServices.op_Addition(dragAantal, string.Empty), "stacklabel");
			}
		}
	}
	/// <summary>
	/// Handles a click on container slot knopnummer. Shift plus left click moves the whole slot to
	/// the backpack. A plain left click either merges the hand into a matching stack or swaps hand
	/// and slot. A right click drops a single unit from the hand.
	/// </summary>
	public virtual void  KastInvKnop( int knopnummer,  int muisknop)
	{
		if (muisknop==0)
		{
			// Shift-move happens only when the backpack has at least one empty slot, so
			// RugzakToevoegen can always place the stack, either merged or in a new slot, before
			// this slot is emptied.
			if (Input.GetKey(KeyCode.RightShift)||Input.GetKey(KeyCode.LeftShift))
			{
				if (RugzakPlaatsVrij())
				{
					RugzakToevoegen(kastList[knopnummer], aantalKastList[knopnummer]);
					kastList[knopnummer] = 0;
					aantalKastList[knopnummer] = 0;
				}
			}
			else
			{
				// Merging is tried only when the held item is stackable and the slot holds the
				// same id; otherwise the swap below runs.
				bool stack = false;
				if (ItemScript.stackItemList[tijdelijkItem]&&kastList[knopnummer]==tijdelijkItem)
				{
					stack = true;
					// Free room in the slot's stack. Example: max stack 10 and slot count 7 gives
					// room 3. Holding 5 fills the slot to 10 and leaves 2 in the hand, while
					// holding 2 brings the slot to 9 and empties the hand.
					int ruimteStack = ItemScript.maxStackList[kastList[knopnummer]]-aantalKastList[knopnummer];
					if (dragAantal<ruimteStack)
					{
						aantalKastList[knopnummer] = aantalKastList[knopnummer]+dragAantal;
						dragAantal = 0;
					}
					else
					{
						aantalKastList[knopnummer] = aantalKastList[knopnummer]+ruimteStack;
						dragAantal = dragAantal-ruimteStack;
					}
					if (dragAantal==0)
					{
						tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					}
				}
				// Swap: the hand takes the slot's item and count, and the slot takes what the hand
				// held. With an empty hand this picks the slot up, and with an empty slot it puts
				// the hand down.
				if (!stack)
				{
					tijdelijkGetal = tijdelijkItem;
					tijdelijkItem = kastList[knopnummer];
					kastList[knopnummer] = tijdelijkGetal;
					dragItem = itemImageList[tijdelijkItem];
					tijdelijkAantal = dragAantal;
					dragAantal = aantalKastList[knopnummer];
					aantalKastList[knopnummer] = tijdelijkAantal;
					// Records this container slot as the origin so closing the window can return
					// the new hand contents here.
					afkomstItem = knopnummer;
					afkomstRugzak = false;
				}
			}
		}
		else
		{
			// Right click puts one unit down, either into an empty slot or onto the same item
			// below its max stack; any other slot is left unchanged.
			if (muisknop==1)
			{
				// An empty slot's count is expected to be 0, so adding 1 makes it a stack of one
				// of the held item.
				if (kastList[knopnummer]==0&&dragAantal>0)
				{
					dragAantal--;
					kastList[knopnummer] = tijdelijkItem;
					aantalKastList[knopnummer] = aantalKastList[knopnummer]+1;
					if (dragAantal==0)
					{
						tijdelijkItem = 0;
					}
					dragItem = itemImageList[tijdelijkItem];
				}
				else
				{
					// This branch checks only the max stack from ItemScript, not whether the item
					// is stackable.
					if (kastList[knopnummer]==tijdelijkItem&&dragAantal>0&&aantalKastList[knopnummer]<ItemScript.maxStackList[kastList[knopnummer]])
					{
						dragAantal--;
						aantalKastList[knopnummer] = aantalKastList[knopnummer]+1;
						if (dragAantal==0)
						{
							tijdelijkItem = 0;
						}
						dragItem = itemImageList[tijdelijkItem];
					}
				}
			}
		}
	}
	/// <summary>
	/// Mirror of KastInvKnop for backpack slot knopnummer: the same merge, swap and single-drop
	/// rules, but shift plus left click moves the slot into the container and the origin is marked
	/// as backpack.
	/// </summary>
	public virtual void  RugzakInvKnop( int knopnummer,  int muisknop)
	{
		if (muisknop==0)
		{
			if (Input.GetKey(KeyCode.RightShift)||Input.GetKey(KeyCode.LeftShift))
			{
				// The container must have an empty slot before KastToevoegen is called and this
				// backpack slot is cleared.
				if (KastPlaatsVrij())
				{
					KastToevoegen(inventoryList[knopnummer], aantalInventoryList[knopnummer]);
					inventoryList[knopnummer] = 0;
					aantalInventoryList[knopnummer] = 0;
				}
			}
			else
			{
				bool stack = false;
				if (ItemScript.stackItemList[tijdelijkItem]&&inventoryList[knopnummer]==tijdelijkItem)
				{
					stack = true;
					int ruimteStack = ItemScript.maxStackList[inventoryList[knopnummer]]-aantalInventoryList[knopnummer];
					if (dragAantal<ruimteStack)
					{
						aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer]+dragAantal;
						dragAantal = 0;
					}
					else
					{
						aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer]+ruimteStack;
						dragAantal = dragAantal-ruimteStack;
					}
					if (dragAantal==0)
					{
						tijdelijkItem = 0;
						dragItem = itemImageList[tijdelijkItem];
					}
				}
				if (!stack)
				{
					tijdelijkGetal = tijdelijkItem;
					tijdelijkItem = inventoryList[knopnummer];
					inventoryList[knopnummer] = tijdelijkGetal;
					dragItem = itemImageList[tijdelijkItem];
					tijdelijkAantal = dragAantal;
					dragAantal = aantalInventoryList[knopnummer];
					aantalInventoryList[knopnummer] = tijdelijkAantal;
					afkomstItem = knopnummer;
					// Marks the backpack as the origin container for PlaatsHandItemTerug.
					afkomstRugzak = true;
				}
			}
		}
		else
		{
			if (muisknop==1)
			{
				if (inventoryList[knopnummer]==0&&dragAantal>0)
				{
					dragAantal--;
					inventoryList[knopnummer] = tijdelijkItem;
					aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer]+1;
					if (dragAantal==0)
					{
						tijdelijkItem = 0;
					}
					dragItem = itemImageList[tijdelijkItem];
				}
				else
				{
					if (inventoryList[knopnummer]==tijdelijkItem&&dragAantal>0&&aantalInventoryList[knopnummer]<ItemScript.maxStackList[inventoryList[knopnummer]])
					{
						dragAantal--;
						aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer]+1;
						if (dragAantal==0)
						{
							tijdelijkItem = 0;
						}
						dragItem = itemImageList[tijdelijkItem];
					}
				}
			}
		}
	}
	/// <summary>
	/// Opens the window once: it loads the backpack item ids and counts from InventoryScript and
	/// toggles InventoryScript's menu. Calling it again while the window is open only triggers the
	/// save.
	/// </summary>
	public virtual void  Activeer()
	{
		if (!actief)
		{
			actief = true;
			inventoryList = InventoryScript.GetGeneralInventory();
			// Array fields are references, so this binds aantalInventoryList to InventoryScript's
			// own count array rather than a separate array.
			aantalInventoryList = InventoryScript.aantalGeneralInventoryList;
			InventoryScript.OpenOfSluitMenu();
		}
		saveInv.opslaan();
	}
	/// <summary>
	/// itemImageList must be set here before the first OnGUI draw, because every slot button
	/// indexes it.
	/// </summary>
	public virtual void  Start()
	{
		itemImageList = ItemScript.itemImageList;
	}
	/// <summary>
	/// True when at least one of backpack slots 0 to 23 holds id 0; the number of empty slots
	/// beyond that is not used.
	/// </summary>
	public virtual bool  RugzakPlaatsVrij()
	{
		int plaatsenOver = 0;
		for (int i = 0; i<=23; i++)
		{
			if (inventoryList[i]==0)
			{
				plaatsenOver++;
			}
		}
		return !(plaatsenOver==0);
	}
	/// <summary>
	/// Same test as RugzakPlaatsVrij, applied to the container slots.
	/// </summary>
	public virtual bool  KastPlaatsVrij()
	{
		int plaatsenOver = 0;
		for (int i = 0; i<=23; i++)
		{
			if (kastList[i]==0)
			{
				plaatsenOver++;
			}
		}
		return !(plaatsenOver==0);
	}
	/// <summary>
	/// Adds Aantal units of item Voorwerp to the backpack. A stackable item is merged into its
	/// first existing stack when the whole amount fits. Otherwise the units go to the first empty
	/// slot, and nothing happens when no slot is empty.
	/// </summary>
	public virtual void  RugzakToevoegen( int Voorwerp,  int Aantal)
	{
		bool stack = false;
		if (ItemScript.stackItemList[Voorwerp])
		{
			int voorwerpIn = RugzakAanwezig(Voorwerp);
			// There is no partial fill, and only the first stack found is tried. Example: max 20,
			// existing stack 15, adding 8 gives 23 > 20, so all 8 go to a new slot.
			if (voorwerpIn!=-1&&aantalInventoryList[voorwerpIn]+Aantal<=ItemScript.maxStackList[Voorwerp])
			{
				stack = true;
				aantalInventoryList[voorwerpIn] = aantalInventoryList[voorwerpIn]+Aantal;
			}
		}
		if (!stack)
		{
			int invvak = -1;
			// Setting i to 23 ends the scan after this pass, because the increment makes i 24;
			// this keeps the first empty slot found.
			for (int i = 0; i<=23; i++)
			{
				if (inventoryList[i]==0)
				{
					invvak = i;
					i = 23;
				}
			}
			if (invvak!=-1)
			{
				inventoryList[invvak] = Voorwerp;
				aantalInventoryList[invvak] = Aantal;
			}
		}
	}
	/// <summary>
	/// Mirror of RugzakToevoegen for the container: merge into the first matching stack if it all
	/// fits, otherwise use the first empty container slot.
	/// </summary>
	public virtual void  KastToevoegen( int Voorwerp,  int Aantal)
	{
		bool stack = false;
		if (ItemScript.stackItemList[Voorwerp])
		{
			int voorwerpIn = KastAanwezig(Voorwerp);
			if (voorwerpIn!=-1&&aantalKastList[voorwerpIn]+Aantal<=ItemScript.maxStackList[Voorwerp])
			{
				stack = true;
				aantalKastList[voorwerpIn] = aantalKastList[voorwerpIn]+Aantal;
			}
		}
		if (!stack)
		{
			int invvak = -1;
			for (int i = 0; i<=23; i++)
			{
				if (kastList[i]==0)
				{
					invvak = i;
					i = 23;
				}
			}
			if (invvak!=-1)
			{
				kastList[invvak] = Voorwerp;
				aantalKastList[invvak] = Aantal;
			}
		}
	}
	/// <summary>
	/// Returns the lowest backpack index holding Voorwerp, or -1 if no slot holds it; setting i to
	/// 23 stops at the first match.
	/// </summary>
	public virtual int RugzakAanwezig( int Voorwerp)
	{
		int Vakje = -1;
		for (int i = 0; i<=23; i++)
		{
			if (inventoryList[i]==Voorwerp)
			{
				Vakje = i;
				i = 23;
			}
		}
		return Vakje;
	}
	/// <summary>
	/// Returns the lowest container index holding Voorwerp, or -1; same early-stop scan as
	/// RugzakAanwezig.
	/// </summary>
	public virtual int KastAanwezig( int Voorwerp)
	{
		int Vakje = -1;
		for (int i = 0; i<=23; i++)
		{
			if (kastList[i]==Voorwerp)
			{
				Vakje = i;
				i = 23;
			}
		}
		return Vakje;
	}
	/// <summary>
	/// Empties the hand when the window closes. It first tries the origin slot, either empty or
	/// holding the same item with room for the whole amount. After that it tries a free slot in the
	/// origin container, then the other container; the order of the fallbacks swaps with
	/// afkomstRugzak.
	/// </summary>
	public virtual void  PlaatsHandItemTerug()
	{
		if (tijdelijkItem!=0)
		{
			if (afkomstRugzak)
			{
				if (inventoryList[afkomstItem]==0)
				{
					inventoryList[afkomstItem] = tijdelijkItem;
					aantalInventoryList[afkomstItem] = dragAantal;
				}
				else
				{
					// Merging back requires the whole held amount to fit. Example: max 10, origin
					// holds 6 of the same item, hand holds 4, giving 10 and a merge; a hand of 5
					// falls through to the fallbacks.
					if (inventoryList[afkomstItem]==tijdelijkItem&&dragAantal+aantalInventoryList[afkomstItem]<=ItemScript.maxStackList[tijdelijkItem])
					{
						aantalInventoryList[afkomstItem] = aantalInventoryList[afkomstItem]+dragAantal;
					}
					else
					{
						// Each fallback checks for an empty slot first, so RugzakToevoegen or
						// KastToevoegen is only called when it can place the units.
						if (RugzakPlaatsVrij())
						{
							RugzakToevoegen(tijdelijkItem, dragAantal);
						}
						else
						{
							if (KastPlaatsVrij())
							{
								KastToevoegen(tijdelijkItem, dragAantal);
							}
							else
							{
								// Reached only when the origin slot is occupied and neither grid
								// has an empty slot; the units are placed nowhere.
								Debug.LogError("Terug plaatsen handitem mislukte!");
							}
						}
					}
				}
			}
			else
			{
				if (kastList[afkomstItem]==0)
				{
					kastList[afkomstItem] = tijdelijkItem;
					aantalKastList[afkomstItem] = dragAantal;
				}
				else
				{
					if (kastList[afkomstItem]==tijdelijkItem&&dragAantal+aantalKastList[afkomstItem]<=ItemScript.maxStackList[tijdelijkItem])
					{
						aantalKastList[afkomstItem] = aantalKastList[afkomstItem]+dragAantal;
					}
					else
					{
						if (KastPlaatsVrij())
						{
							KastToevoegen(tijdelijkItem, dragAantal);
						}
						else
						{
							if (RugzakPlaatsVrij())
							{
								RugzakToevoegen(tijdelijkItem, dragAantal);
							}
							else
							{
								Debug.LogError("Terug plaatsen handitem mislukte!");
							}
						}
					}
				}
			}
			// The hand is reset on every path that started with a held item, including the error
			// path, so the window closes with an empty hand.
			tijdelijkItem = 0;
			dragAantal = 0;
			dragItem = itemImageList[tijdelijkItem];
		}
	}
	public virtual void  Main()
	{
	}
	public KastScript()
	{
		objectnaam = string.Empty;
	}
}
