/*
 * Controls one mineable stone: KleurGetal picks which group of ore objects is visible, and
 * activating the stone near the player turns that type into an inventory item through
 * MijnenScript, then resets the stone to plain.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SteenScript : MonoBehaviour
{
	public MijnenScript MiningScript;

	public GameObject[] GeenErtsen;

	public GameObject[] IJzerErtsen;

	public GameObject[] GoudErtsen;

	public GameObject[] KolenErtsen;

	public int KleurGetal;

	public GameObject Speler;

	public int ItemNummer;

	public float afstandspeler;

	public string steenKleur;

	public int typenummer;

	public virtual void setData(object setKleur)
	{
		KleurGetal = RuntimeServices.UnboxInt32(setKleur);
		int i = 0;
		while (i < Extensions.get_length(GeenErtsen))
		{
			// Each group is shown only for its own value, so a value outside 0-3 hides every
			// group.
			GeenErtsen[i].SetActive(KleurGetal == 0);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(KolenErtsen))
		{
			KolenErtsen[i].SetActive(KleurGetal == 1);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(IJzerErtsen))
		{
			IJzerErtsen[i].SetActive(KleurGetal == 2);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(GoudErtsen))
		{
			GoudErtsen[i].SetActive(KleurGetal == 3);
			i++;
		}
	}

	public virtual void suggestData(int getal)
	{
		// Only a plain stone accepts a new type, so existing ore survives the periodic reroll.
		if (KleurGetal != 0)
		{
			return;
		}
		KleurGetal = getal;
		int i = 0;
		while (i < Extensions.get_length(GeenErtsen))
		{
			GeenErtsen[i].SetActive(KleurGetal == 0);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(KolenErtsen))
		{
			KolenErtsen[i].SetActive(KleurGetal == 1);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(IJzerErtsen))
		{
			IJzerErtsen[i].SetActive(KleurGetal == 2);
			i++;
		}
		i = 0;
		while (i < Extensions.get_length(GoudErtsen))
		{
			GoudErtsen[i].SetActive(KleurGetal == 3);
			i++;
		}
	}

	public virtual void OnActivate()
	{
		if (!RuntimeServices.ToBool(MiningScript.menuOpen))
		{
			Vector3 afstand = default(Vector3);
			afstand.x = transform.position.x - Speler.transform.position.x;
			afstand.z = transform.position.z - Speler.transform.position.z;
			// Only x and z are used, so height differences are ignored.
			afstandspeler = Mathf.Sqrt(Mathf.Pow(afstand.x, 2f) + Mathf.Pow(afstand.z, 2f));
			// PlaatsVrij is checked last, so the full-backpack message appears only after pick
			// level and distance pass.
			if (MiningScript.getHouweelLevel() > 0 && afstandspeler < 12f && MiningScript.PlaatsVrij())
			{
				// A plain stone whose steenKleur is neither grijs nor bruin keeps the previous
				// ItemNummer.
				if (KleurGetal == 0 && steenKleur.Equals("grijs"))
				{
					ItemNummer = 1;
				}
				if (KleurGetal == 0 && steenKleur.Equals("bruin"))
				{
					ItemNummer = 2;
				}
				if (KleurGetal == 1)
				{
					ItemNummer = 20;
				}
				if (KleurGetal == 2)
				{
					ItemNummer = 11;
				}
				if (KleurGetal == 3)
				{
					ItemNummer = 13;
				}
				MiningScript.AddItem(ItemNummer);
				// Resetting to 0 makes the stone plain, so the next reroll can give it ore again.
				setData(0);
			}
		}
	}

	public virtual void Main()
	{
	}
}
