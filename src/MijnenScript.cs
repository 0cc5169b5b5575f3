/*
 * Rolls an ore type for each stone at start and again every 45 seconds, keeping the ore count near
 * a quarter of the stones; stones call back here for the menu state, pick level and inventory
 * space, and to hand in mined items.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MijnenScript : MonoBehaviour
{
	public SteenScript[] Stenen;

	public InventoryScript InventoryScript;

	public ChatMenuScript ChatMenuScript;

	public ToolsScript ToolsScript;

	public ItemScript ItemScript;

	public string[] ItemNamen;

	public int ErtsenAanwezig;

	public int MaxAantalErtsen;

	private int kansgetal;

	private int kleurgetal;

	public float tijd;

	public object menuOpen;

	public virtual void Start()
	{
		ItemNamen = ItemScript.itemNameList;
		// With 20 stones the cap is 5; fewer than 4 stones give a cap of 0.
		MaxAantalErtsen = Extensions.get_length(Stenen) / 4;
		BedenkStenen(true);
	}

	public virtual void Update()
	{
		tijd += Time.deltaTime;
		if (!(tijd <= 45f))
		{
			BedenkStenen(false);
			tijd = 0;
		}
		menuOpen = InventoryScript.menuOpen || InventoryScript.actief;
	}

	public virtual void BedenkStenen(bool setData)
	{
		if (setData)
		{
			ErtsenAanwezig = 0;
		}
		for (int i = 0; i < Extensions.get_length(Stenen); i++)
		{
			// Range(0, 100) gives 0 to 99, so 95-99 is type 3 (gold objects), 85-94 type 2 and
			// 70-84 type 1; rolling goes on while the count is at most the cap, so it can end one
			// above it.
			kansgetal = ((ErtsenAanwezig <= MaxAantalErtsen) ? UnityEngine.Random.Range(0, 100) : 0);
			if (kansgetal >= 95)
			{
				kleurgetal = 3;
				ErtsenAanwezig++;
			}
			else if (kansgetal >= 85)
			{
				kleurgetal = 2;
				ErtsenAanwezig++;
			}
			else if (kansgetal >= 70)
			{
				kleurgetal = 1;
				ErtsenAanwezig++;
			}
			else
			{
				kleurgetal = 0;
			}
			if (setData)
			{
				Stenen[i].setData(kleurgetal);
			}
			else
			{
				Stenen[i].suggestData(kleurgetal);
			}
		}
	}

	public virtual void vraagSteentype(int Nummer)
	{
		int kans = UnityEngine.Random.Range(0, 10);
		// Range(0, 10) gives 9 as type 2, 6-8 as type 1 and 0-5 as type 0.
		kleurgetal = ((kans >= 9) ? 2 : ((kans >= 6) ? 1 : 0));
		Stenen[Nummer].setData(kleurgetal);
	}

	public virtual void AddItem(int ItemNummer)
	{
		InventoryScript.Toevoegen(ItemNummer, 0);
		// Ore items (20, 11, 13 from SteenScript) are above 2, so only they lower the ore count;
		// plain stone items 1 and 2 do not.
		if (ItemNummer > 2)
		{
			ErtsenAanwezig--;
		}
		ChatMenuScript.voegToe(Boo.Lang.Runtime.RuntimeServices.op_Addition("Je hakte wat " + ItemNamen[ItemNummer], "."));
	}

	public virtual bool PlaatsVrij()
	{
		if (InventoryScript.PlaatsVrij())
		{
			return true;
		}
		ChatMenuScript.voegToe("Je hebt niet genoeg plaats in je rugzak.");
		return false;
	}

	public virtual int getHouweelLevel()
	{
		return ToolsScript.houweelLevel;
	}

	public virtual void Main()
	{
	}
}
