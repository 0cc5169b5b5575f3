/*
 * Applies the effect of using an inventory item, chosen by its item code, and returns whether
 * anything happened. Eaten items clear their backpack slot, add health through GezondheidScript
 * and post a chat line naming the item from ItemNamen. Items 6, 7 and 8 combined with dragged item
 * 51, 61, 71 or 81 become three of item 21. Start fills ItemNamen, so it must run before Gebruik.
 */
using System;
using UnityEngine;

[Serializable]
public class GebruikScript : MonoBehaviour
{
	public InventoryScript RugzakScript;

	public GezondheidScript LevensScript;

	public ToolsScript ToolsScript;

	public ChatMenuScript ChatMenuScript;

	public ItemScript ItemScript;

	private string[] ItemNamen;

	/// <summary>
	/// Any item code or drag combination not listed returns false and leaves inventory, health and
	/// chat untouched.
	/// </summary>
	public virtual bool Gebruik(int ItemCode, int ItemPlaats, int ItemAantal, int dragItem, int dragAantal)
	{
		bool gebruikt = false;
		switch (ItemCode)
		{
		case 25:
			// The eating effect applies only when dragItem is 0; with any other dragged item
			// nothing changes.
			if (dragItem == 0)
			{
				RugzakScript.PlaatsItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(1);
				ChatMenuScript.voegToe("De " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 26:
			if (dragItem == 0)
			{
				RugzakScript.PlaatsItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(2);
				ChatMenuScript.voegToe("De " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 28:
			if (dragItem == 0)
			{
				RugzakScript.PlaatsItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(1);
				ChatMenuScript.voegToe("De " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 29:
			if (dragItem == 0)
			{
				RugzakScript.PlaatsItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(2);
				ChatMenuScript.voegToe("De " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 500:
			if (dragItem == 0)
			{
				// Codes 500 and 501 clear their slot through PlaatsKruidenItem instead of
				// PlaatsItem.
				RugzakScript.PlaatsKruidenItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(1);
				ChatMenuScript.voegToe("Het " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 501:
			if (dragItem == 0)
			{
				RugzakScript.PlaatsKruidenItem(ItemPlaats, 0, 0);
				LevensScript.toevoegen(1);
				ChatMenuScript.voegToe("Het " + ItemNamen[ItemCode] + " herstelde je een beetje.");
				gebruikt = true;
			}
			break;
		case 6:
			switch (dragItem)
			{
			case 51:
			case 61:
			case 71:
			case 81:
				// The slot holding item 6, 7 or 8 is overwritten with item 21, count 3.
				RugzakScript.PlaatsItem(ItemPlaats, 21, 3);
				ChatMenuScript.voegToe("Je hebt wat stokken gemaakt.");
				gebruikt = true;
				break;
			}
			break;
		case 7:
			switch (dragItem)
			{
			case 51:
			case 61:
			case 71:
			case 81:
				RugzakScript.PlaatsItem(ItemPlaats, 21, 3);
				ChatMenuScript.voegToe("Je hebt wat stokken gemaakt.");
				gebruikt = true;
				break;
			}
			break;
		case 8:
			switch (dragItem)
			{
			case 51:
			case 61:
			case 71:
			case 81:
				RugzakScript.PlaatsItem(ItemPlaats, 21, 3);
				ChatMenuScript.voegToe("Je hebt wat stokken gemaakt.");
				gebruikt = true;
				break;
			}
			break;
		}
		return gebruikt;
	}

	public virtual void Start()
	{
		// Chat lines index this array by item code, so it needs at least 502 entries for codes 500
		// and 501.
		ItemNamen = ItemScript.itemNameList;
	}
}
