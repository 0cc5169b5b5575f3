using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Writes the backpack, chest, tools and cooking state as comma-separated text and reads it back.
/// Encryption and file access go through the SaveEncrypted and LoadEncrypted messages on the same
/// GameObject.
/// </summary>
[System.Serializable]
public class saveinv : MonoBehaviour
{
	public int invoer;					// Element pakken uit array
	public int uitvoer;					// Element aan array voegen
	public bool versleutelbool;			// Toestand van versleutelfunctie
	public bool ontsleutelbool;			// Toestand van ontsleutelfunctie
	public InventoryScript rugzakScript;
	public KastScript kastScript;
	public ToolsScript toolsScript;
	public KokenScript kokenScript;

	public string tekst;				// Tekst in het bestand
	public int savebestand;				// Save bestand
    private string appdata;
	
	private int[] algemeenGetallen = new int[24];
	private int[] magieGetallen = new int[24];
	private int[] kruidenGetallen = new int[24];
	private int[] kastGetallen = new int[24];
	private int[] toolsGetallen = new int[5];
	
	private int[] aantalAlgemeenGetallen = new int[24];
	private int[] aantalMagieGetallen = new int[24];
	private int[] aantalKruidenGetallen = new int[24];
	private int[] aantalKastGetallen = new int[24];
	private int[] kokenGetallen = new int[4];
	
    public void opslaan()
    {
		// Skipped in the web player, where Start never sets the save folder.
		if(!Application.isWebPlayer)
		{
			// Field 0 is the format version, which is checked on load. Field 1 is skipped when
			// reading.
			tekst = "4," + "save," ;
			
			// Getallen ophalen
			algemeenGetallen = rugzakScript.generalInventoryList;
			magieGetallen = rugzakScript.magicInventoryList;
			kruidenGetallen = rugzakScript.herbInventoryList;
			
			aantalAlgemeenGetallen = rugzakScript.aantalGeneralInventoryList;
			aantalMagieGetallen = rugzakScript.aantalMagicInventoryList;
			aantalKruidenGetallen = rugzakScript.aantalHerbInventoryList;
			
			kastGetallen = kastScript.kastList;
			aantalKastGetallen = kastScript.aantalKastList;
			toolsGetallen = toolsScript.tools;
			
			// Voeg alle getallen toe aan string
			for(int i=0; i<algemeenGetallen.Length; i++) { if(algemeenGetallen[i]<10) { tekst += "0" +algemeenGetallen[i]+ ",";} else { tekst += algemeenGetallen[i]+ ",";} }
			for(int i=0; i<aantalAlgemeenGetallen.Length; i++) { if(aantalAlgemeenGetallen[i]<10) { tekst += "0" +aantalAlgemeenGetallen[i]+ ",";} else { tekst += aantalAlgemeenGetallen[i]+ ","; } }
			
			for(int i=0; i<magieGetallen.Length; i++) { if(magieGetallen[i]<10) { tekst += "0" +magieGetallen[i]+ ",";} else { tekst += magieGetallen[i]+ ",";} }
			for(int i=0; i<aantalMagieGetallen.Length; i++) { if(aantalMagieGetallen[i]<10) { tekst += "0" +aantalMagieGetallen[i]+ ",";} else { tekst += aantalMagieGetallen[i]+ ","; } }
			
			for(int i=0; i<kruidenGetallen.Length; i++) { if(kruidenGetallen[i]<10) { tekst += "0" +kruidenGetallen[i]+ ",";} else { tekst += kruidenGetallen[i]+ ",";} }
			for(int i=0; i<aantalKruidenGetallen.Length; i++) { if(aantalKruidenGetallen[i]<10) { tekst += "0" +aantalKruidenGetallen[i]+ ",";} else { tekst += aantalKruidenGetallen[i]+ ","; } }
			
			for(int i=0; i<kastGetallen.Length; i++) { if(kastGetallen[i]<10) { tekst += "0" +kastGetallen[i]+ ",";} else { tekst += kastGetallen[i]+ ",";} }
			for(int i=0; i<aantalKastGetallen.Length; i++) { if(aantalKastGetallen[i]<10) { tekst += "0" +aantalKastGetallen[i]+ ",";} else { tekst += aantalKastGetallen[i]+ ","; } }
			
			// Tool slot 0 is not stored, only slots 1 to 4.
			for(int i=1; i<5; i++) { if(toolsGetallen[i]<10) { tekst += "0" +toolsGetallen[i]+ ",";} else { tekst += toolsGetallen[i]+ ",";} }
			
			// Getallen koken
			if(kokenScript.grondstof<10) { tekst += "0" +kokenScript.grondstof+ ",";} if(kokenScript.grondstof>=10) { tekst += kokenScript.grondstof+ ",";}
			if(kokenScript.product<10) { tekst += "0" +kokenScript.product+ ",";} if(kokenScript.product>=10) { tekst += kokenScript.product+ ",";}
			if(kokenScript.brandstofType<10) { tekst += "0" +kokenScript.brandstofType+ ",";} if(kokenScript.brandstofType>=10) { tekst += kokenScript.brandstofType+ ",";}
			// There is no comma after the last value, so the text splits into exactly 202 parts.
			if(kokenScript.aantalBrandstof<10) { tekst += "0" +kokenScript.aantalBrandstof;} if(kokenScript.aantalBrandstof>=10) { tekst += kokenScript.aantalBrandstof;}
			
			// Om het leesbaarder, en sneller te maken, noemen we de funtie voor het schrijven van de gegevens: SaveEncrypted
			gameObject.SendMessage("SaveEncrypted", tekst);
		}
    }

    public void laden(bool newgame)
    {
    	// Default tools for slots 1 to 4. A loaded save overwrites them.
    	toolsGetallen[1] = 60;
		toolsGetallen[2] = 61;
		toolsGetallen[3] = 62;
		toolsGetallen[4] = 63;
		
		// Bestand inladen als het bestaat
        if (File.Exists(appdata + "/SwapeCraft/saves/save " + savebestand + "/inv.scd") && newgame == false )
		{
			// Het inlezen en ontsleutelen net als bij het schrijven naar het bestand van een string is gebeurd met SaveEncrypted();
			// Hier heb ik de funktie voor het lezen en ontsleutelen LoadEncrypted(); weergegeven als SendMessage.
			gameObject.SendMessage("LoadEncrypted");
		}
		
		// Eerste keer het spel gestart, het bestand bestaat nog niet.
		else
		{
			verwerkgegevens(newgame);
		}
    }

    public void leesgegevens (object tekst)			//Gegevens omzetten in waarden en deze veranderen in getallen
	{
		// De tekst splitsen bij de komma's.
		string[] delen = tekst.ToString().Split (char.Parse(","));
		
		// We vergelijken nu als in het bestand het getal 4 staat dat dit ook het goede versieaantal is.
		if(int.Parse(delen[0]) < 4) { Debug.LogWarning("Dit opgeslagen bestand is verouderd!"); }
		
		// Splits tekst
		for(int i=2; i<26; i++) { algemeenGetallen[i-2] = int.Parse(delen[i]); }
		for(int i=26; i<50; i++) { aantalAlgemeenGetallen[i-26] = int.Parse(delen[i]); }
		
		for(int i=50; i<74; i++) { magieGetallen[i-50] = int.Parse(delen[i]); }
		for(int i=74; i<98; i++) { aantalMagieGetallen[i-74] = int.Parse(delen[i]); }
		
		for(int i=98; i<122; i++) { kruidenGetallen[i-98] = int.Parse(delen[i]); }
		for(int i=122; i<146; i++) { aantalKruidenGetallen[i-122] = int.Parse(delen[i]); }
		
		for(int i=146; i<170; i++) { kastGetallen[i-146] = int.Parse(delen[i]); }
		for(int i=170; i<194; i++) { aantalKastGetallen[i-170] = int.Parse(delen[i]); }
		
		// The +1 is needed because tool slot 0 is not saved.
		for(int i=194; i<198; i++) { toolsGetallen[i-194+1] = int.Parse(delen[i]); }
		for(int i=198; i<202; i++) { kokenGetallen[i-198] = int.Parse(delen[i]); }
		
		// Getallen terug naar het spel sturen.
		verwerkgegevens(false);
	}
    
    public void verwerkgegevens(bool newgame)
    {
    	// The scripts receive these same arrays, so a later load writes straight into the live
    	// lists.
    	rugzakScript.generalInventoryList = algemeenGetallen;
    	rugzakScript.magicInventoryList = magieGetallen;
    	rugzakScript.herbInventoryList = kruidenGetallen;
    	
    	rugzakScript.aantalGeneralInventoryList = aantalAlgemeenGetallen;
    	rugzakScript.aantalMagicInventoryList = aantalMagieGetallen;
    	rugzakScript.aantalHerbInventoryList = aantalKruidenGetallen;
    	
    	kastScript.kastList = kastGetallen;
    	kastScript.aantalKastList = aantalKastGetallen;
    	
    	toolsScript.tools = toolsGetallen;
    	
    	kokenScript.grondstof = kokenGetallen[0];
    	kokenScript.product = kokenGetallen[1];
    	kokenScript.brandstofType = kokenGetallen[2];
    	kokenScript.aantalBrandstof = kokenGetallen[3];
    	
    	// Onmiddelijk alles opslaan waneer hij het spel start
    	if(newgame) opslaan();
    }

    public void Start()
    {
       	if(!Application.isWebPlayer)
		{
	        appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			Directory.CreateDirectory(appdata + "/SwapeCraft/saves/");
			
			// Level laden adhv hoofdmenu
			if(GameObject.FindWithTag("HoofdmenuObject"))
			{
				GameObject hoofdmenuObject = GameObject.FindWithTag("HoofdmenuObject");
				HoofdmenuScript hoofdmenuScript = (HoofdmenuScript)hoofdmenuObject.GetComponent(typeof(HoofdmenuScript));
				
				savebestand = hoofdmenuScript.levelnummer;
				
				// Nu de map maken van het geselecteerde level
				Directory.CreateDirectory(appdata + "/SwapeCraft/saves/save " + savebestand + "/");
				
				// Laden en levelnummer doorsturen
				gameObject.SendMessage("setsave", savebestand);
				laden(hoofdmenuScript.nieuwSpel);
				// The menu object is destroyed once its slot number and new-game choice have been
				// read.
				Destroy(hoofdmenuObject);
			}
			
	    	else
			{
				// Without the main menu, slot 0 is used and its save is loaded if present.
				savebestand = 0;
				
				// Nu de map maken van het geselecteerde level
				Directory.CreateDirectory(appdata + "/SwapeCraft/saves/save " + savebestand + "/");
				
				// Laden en levelnummer doorsturen
				laden(false);
				gameObject.SendMessage("setsave", savebestand);
	    	}
	    }
    }
}
