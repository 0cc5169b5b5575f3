using UnityEngine;

[System.Serializable]
public class BijlScript : MonoBehaviour
{
	public InventoryScript Inventory;
	public GameObject Speler;										// GameObject van speler
	
	public Vector3 Afstand;											// Speler positie-x- en z-waarden
	public GameObject Locatie;										// Plaats van waar je wilt hebben dat of als iets gebeurd bij een afstand
	public float LijnAfstand;										// Linieair afstand tot ergens
																	// De y staat op nul omdat als je omhoog/laag kijkt dan krijg je die waarde, en daarbij verspillen we bronnen
	
	public GameObject Bijl;

	public int Hout;
	public float Hergroeitijd;
	public int TypeHout;

	public GameObject Boom;
	public GameObject Stam;
	
	public ChatMenuScript ChatMenuScript;
	
	/// <summary>
	/// Defaults: a tree holds at most 3 wood and each chop adds item type 6. Values stored on the
	/// component in the inspector replace these.
	/// </summary>
	public BijlScript()
	{
		Hout = 3;
		TypeHout = 6;
	}

	public void OnActivate()
	{
		// Chopping only works with both menus closed, the axe visible and the player within 15
		// units on the x–z plane.
		if(!Inventory.menuOpen && !Inventory.actief && LijnAfstand < 15 && Bijl.activeSelf)
		{
			if(Inventory.PlaatsVrij())
        	{
				// Each chop resets the regrowth timer, so chopping again delays the next piece of
				// wood.
				if(Hout > 0) { Inventory.Toevoegen(TypeHout, 0); Hout -= 1; Hergroeitijd = 0; this.ChatMenuScript.voegToe("Je hebt wat hout gehakt."); }
			}
			else this.ChatMenuScript.voegToe("Je hebt niet genoeg plaats in je rugzak.");
		}
	}
	
	// Update is called once per frame
	public void Update ()									// Methode die elke frame opnieuw wordt geladen
	{
		// Afstand tot de locatie
		Afstand.x = Locatie.transform.position.x - Speler.transform.position.x;						// Bereken afstand x
		Afstand.z = Locatie.transform.position.z - Speler.transform.position.z;						// Berekenen afstand z
		if (Afstand.x < 0) { Afstand.x = - Afstand.x; }												// Zet - naar +
		if (Afstand.z < 0) { Afstand.z = - Afstand.z; }												// Zet - naar +
		// y wordt als nul beschouwd, tweede pow is de z-kant vd driehoek.
		LijnAfstand = Mathf.Sqrt(Mathf.Pow(Afstand.x,2)+Mathf.Pow(Afstand.z,2));
		
		// Heeft boom hout
		if (Hout < 3)
        {
        	// One wood comes back every 15 seconds until there are 3 again. From empty that takes
        	// 45 seconds.
        	if(Hergroeitijd < 15)
        	{
        		Hergroeitijd += 1 * Time.deltaTime;
        	}
        	else
			{
				Hergroeitijd = 0;
				Hout += 1;
			}
		}
		
		// Boom is op en mag niet meer gebruikt worden
		if(Hout == 0)
		{
			Boom.SetActive(false);
			Stam.SetActive(false);
		}
		else
		{
			Boom.SetActive(true);
			Stam.SetActive(true);
		}
	}
}
