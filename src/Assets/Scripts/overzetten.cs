/*
 * Upgrades the comma-separated inventory files of save slots 0 to 5 to the newest layout when the
 * component starts, except in the web player. Start first moves a saves folder out of the program
 * directory into the user's application-data folder once, remapping item codes there with
 * Convert1. It then makes one pass over the slots for each older version, reading the leading
 * version number and running Convert2, Convert3 or Convert4, so one file can climb from version 1
 * to 4 in a single Start. A last pass passes each file's text to other components through
 * Convert5, which deletes the old file.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.IO;


[System.Serializable]
public class overzetten : MonoBehaviour
{
	/// <summary>
	/// Application-data folder path, set in Start and read later by the Convert5 coroutine.
	/// </summary>
	private string appdata;
	/// <summary>
	/// Scratch text shared by Start, Convert3 and Convert4; Start rereads the file on every pass,
	/// so a value left behind by a converter is not reused.
	/// </summary>
	private string tekst;
	private string[] delen;

	void Start()
	{

		// In the web player the whole migration is skipped and appdata stays unset.
		if (!Application.isWebPlayer) {
			appdata = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData);

			// Runs only while the old folder exists and the new one does not, so the move happens
			// once. If the old folder has no saves subfolder, Directory.Move throws and Start
			// stops here.
			if (Directory.Exists ("C://Program Files/SwapeCraft/") && !Directory.Exists (appdata + "/SwapeCraft/")) {
				Directory.CreateDirectory (appdata + "/SwapeCraft/");
				Directory.Move ("C://Program Files/SwapeCraft/saves/", appdata + "/SwapeCraft/saves/");
				// The old folder is removed only if nothing else is left in it.
				if (Directory.GetFileSystemEntries ("C://Program Files/SwapeCraft/").Length == 0)
					Directory.Delete ("C://Program Files/SwapeCraft/");
				// Slot files are named 00.scinv to 05.scinv; only these freshly moved, headerless
				// files get Convert1.
				for (int i = 0; i < 6; i++) {
					if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
						Convert1 (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					}
				}
			}
			// Convert1 writes version 1, so this pass also picks up its output. Every slot that
			// has an inventory file loses its matching A0N.scdat file, whatever its version. A
			// first field that is not an integer makes int.Parse throw.
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					// ","[0] is the comma character used as the split separator.
					delen = tekst.Split (","[0]);
					if (int.Parse (delen [0]) < 2) {
						Convert2 (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					}
					if (File.Exists (appdata + "/SwapeCraft/saves/A0" + i + ".scdat"))
						File.Delete (appdata + "/SwapeCraft/saves/A0" + i + ".scdat");
				}
			}
			// Convert2 keeps the version field, so files at version 1 or 2 both reach Convert3.
			// The already split fields are passed in to avoid a second read.
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					delen = tekst.Split (","[0]);
					if (int.Parse (delen [0]) < 3) {
						Convert3 (appdata + "/SwapeCraft/saves/0" + i + ".scinv", delen);
					}
				}
			}
			// Convert3 writes version 3, so its output is upgraded again here in the same Start.
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					delen = tekst.Split (","[0]);
					if (int.Parse (delen [0]) < 4) {
						Convert4 (appdata + "/SwapeCraft/saves/0" + i + ".scinv", delen);
					}
				}
			}
			// Every slot file still present is handed over. All coroutines start in the same
			// frame.
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					StartCoroutine (Convert5 (i, tekst));
				}
			}
		}
	}

	/// <summary>
	/// Each field is mapped through a fixed code table, for example 7 becomes 25, 70 becomes 80,
	/// and an unlisted 9 becomes 0. The output is "1,save,", the 88 mapped values and four trailing
	/// fields, 94 fields in all, which is the count Convert2 expects. An input with more than 88
	/// fields throws. A shorter one leaves zeros at the end.
	/// </summary>
	void Convert1(string Locatie)
	{
		string inhoud = File.ReadAllText (Locatie);
		string[] delen = inhoud.Split (","[0]);
		int[] items = new int[88];

		for(int i=0;i<delen.Length;i++)
			if (int.Parse (delen [i]) == 2)
				items [i] = 6;
			else if (int.Parse (delen [i]) == 1)
				items [i] = 1;
			else if (int.Parse (delen [i]) == 2)
				items [i] = 6;
			else if (int.Parse (delen [i]) == 3)
				items [i] = 11;
			else if (int.Parse (delen [i]) == 4)
				items [i] = 12;
			else if (int.Parse (delen [i]) == 5)
				items [i] = 13;
			else if (int.Parse (delen [i]) == 6)
				items [i] = 14;
			else if (int.Parse (delen [i]) == 7)
				items [i] = 25;
			else if (int.Parse (delen [i]) == 8)
				items [i] = 26;
			else if (int.Parse (delen [i]) == 50)
				items [i] = 50;
			else if (int.Parse (delen [i]) == 51)
				items [i] = 51;
			else if (int.Parse (delen [i]) == 52)
				items [i] = 52;
			else if (int.Parse (delen [i]) == 53)
				items [i] = 53;
			else if (int.Parse (delen [i]) == 54)
				items [i] = 54;
			else if (int.Parse (delen [i]) == 60)
				items [i] = 60;
			else if (int.Parse (delen [i]) == 61)
				items [i] = 61;
			else if (int.Parse (delen [i]) == 62)
				items [i] = 62;
			else if (int.Parse (delen [i]) == 63)
				items [i] = 63;
			else if (int.Parse (delen [i]) == 64)
				items [i] = 64;
			else if (int.Parse (delen [i]) == 70)
				items [i] = 80;
			else if (int.Parse (delen [i]) == 71)
				items [i] = 81;
			else if (int.Parse (delen [i]) == 72)
				items [i] = 82;
			else if (int.Parse (delen [i]) == 73)
				items [i] = 83;
			else if (int.Parse (delen [i]) == 74)
				items [i] = 84;
			else if (int.Parse (delen [i]) == 70)
				items [i] = 80;
			else if (int.Parse (delen [i]) == 71)
				items [i] = 81;
			else if (int.Parse (delen [i]) == 72)
				items [i] = 82;
			else if (int.Parse (delen [i]) == 73)
				items [i] = 83;
			else if (int.Parse (delen [i]) == 74)
				items [i] = 84;
			else
				items [i] = 0;

		// The i == 0 branch starts a fresh string and drops the text read earlier.
		for (int i = 0; i < items.Length; i++) {
			if (i == 0)
				inhoud = "1,save," + items [i];
			else
				inhoud = inhoud + "," + items [i];
		}
		inhoud = inhoud + ",60,61,62,63";

		File.WriteAllText (Locatie, inhoud);
	}


	/// <summary>
	/// Fields 2 to 93 holding 150, 151 or 152 become 0, so "1,save,150,7" turns into "1,save,0,7".
	/// Exactly 94 fields are written back, so extra fields are dropped and a shorter file throws.
	/// </summary>
	void Convert2(string Locatie)
	{
		string inhoud = File.ReadAllText (Locatie);
		string[] delen = inhoud.Split (","[0]);
		// Starts at 2 because fields 0 and 1 are the version and the "save" label, which int.Parse
		// would reject.
		for(int i=2;i<94;i++){

			if (int.Parse (delen [i]) == 150)
				delen [i] = "0";
			if (int.Parse (delen [i]) == 151)
				delen [i] = "0";
			if (int.Parse (delen [i]) == 152)
				delen [i] = "0";
		}
		inhoud = "";
		for(int i=0;i<94;i++)
		{
			if(i<93)
				inhoud=inhoud+delen[i]+",";
			if(i==93)
				inhoud=inhoud+delen[i];
		}
		File.WriteAllText (Locatie, inhoud);
	}

	/// <summary>
	/// Reads the 94-field layout as value groups of 24, 24, 24, 16 and 4 and writes version 3. A
	/// run of "00" count fields follows each of the first four groups, because the count arrays are
	/// newly allocated. Values under 10 are padded, so 7 becomes "07". The result has 2 + 144 + 32
	/// + 4 + 4 = 186 fields, the layout Convert4 reads.
	/// </summary>
	void Convert3(string Locatie, string[] delen)
	{
		int[] algemeen = new int[24];
		int[] magie = new int[24];
		int[] kruiden = new int[24];
		int[] kast = new int[16];
		int[] tools = new int[4];
		int[] aantalAlgemeen = new int[24];
		int[] aantalMagie = new int[24];
		int[] aantalKruiden = new int[24];
		int[] aantalKast = new int[16];
		for (int i = 2; i < 26; i++)
			algemeen [i - 2] = int.Parse (delen [i]);
		for (int i = 26; i < 50; i++)
			magie [i - 26] = int.Parse (delen [i]);
		for (int i = 50; i < 74; i++)
			kruiden [i - 50] = int.Parse (delen [i]);
		for (int i = 74; i < 90; i++)
			kast [i - 74] = int.Parse (delen [i]);
		for (int i = 90; i < 94; i++)
			tools [i - 90] = int.Parse (delen [i]);
		tekst = "3,save,";
		for (int i = 0; i < algemeen.Length; i++)
			if (algemeen [i] < 10)
				tekst = tekst + "0" + algemeen [i] + ",";
			else
				tekst = tekst + algemeen [i] + ",";
		for (int i = 0; i < aantalAlgemeen.Length; i++)
			if (aantalAlgemeen [i] < 10)
				tekst = tekst + "0" + aantalAlgemeen [i] + ",";
			else
				tekst = tekst + aantalAlgemeen [i] + ",";
		for (int i = 0; i < magie.Length; i++)
			if (magie [i] < 10)
				tekst = tekst + "0" + magie [i] + ",";
			else
				tekst = tekst + magie [i] + ",";
		for (int i = 0; i < aantalMagie.Length; i++)
			if (aantalMagie [i] < 10)
				tekst = tekst + "0" + aantalMagie [i] + ",";
			else
				tekst = tekst + aantalMagie [i] + ",";
		for (int i = 0; i < kruiden.Length; i++)
			if (kruiden [i] < 10)
				tekst = tekst + "0" + kruiden [i] + ",";
			else
				tekst = tekst + kruiden [i] + ",";
		for (int i = 0; i < aantalKruiden.Length; i++)
			if (aantalKruiden [i] < 10)
				tekst = tekst + "0" + aantalKruiden [i] + ",";
			else
				tekst = tekst + aantalKruiden [i] + ",";
		for (int i = 0; i < kast.Length; i++)
			if (kast [i] < 10)
				tekst = tekst + "0" + kast [i] + ",";
			else
				tekst = tekst + kast [i] + ",";
		for (int i = 0; i < aantalKast.Length; i++)
			if (aantalKast [i] < 10)
				tekst = tekst + "0" + aantalKast [i] + ",";
			else
				tekst = tekst + aantalKast [i] + ",";
		// A fourth tools value above 100 is replaced by 63. For example, 150 becomes 63 and 100 is
		// kept.
		if (tools [3] > 100)
			tools [3] = 63;
		for (int i = 0; i < 4; i++)
			if (tools [i] < 10)
				tekst = tekst + "0" + tools [i] + ",";
			else
				tekst = tekst + tools [i] + ",";
		// Four zero fields close the layout, with no trailing comma.
		tekst = tekst + "00,00,00,00";
		File.WriteAllText (Locatie, tekst);
	}


	/// <summary>
	/// Reads the 186-field version-3 layout by position, including the four values at 182 to 185,
	/// and writes version 4. The kast and aantalKast arrays hold 24 slots but only 16 are filled,
	/// so each is written with eight more "00" fields. The output comes to 2 + 192 + 4 + 4 + 4 =
	/// 206 fields.
	/// </summary>
	void Convert4(string Locatie, string[] delen)
	{
		int[] algemeen = new int[24];
		int[] aantalAlgemeen = new int[24];
		int[] magie = new int[24];
		int[] aantalMagie = new int[24];
		int[] kruiden = new int[24];
		int[] aantalKruiden = new int[24];
		int[] kast = new int[24];
		int[] aantalKast = new int[24];
		int[] tools = new int[4];
		int[] koken = new int[4];
		int i;
		for (i = 2; i < 26; i++)
			algemeen [i - 2] = int.Parse (delen [i]);
		for (i = 26; i < 50; i++)
			aantalAlgemeen [i - 26] = int.Parse (delen [i]);
		for (i = 50; i < 74; i++)
			magie [i - 50] = int.Parse (delen [i]);
		for (i = 74; i < 98; i++)
			aantalMagie [i - 74] = int.Parse (delen [i]);
		for (i = 98; i < 122; i++)
			kruiden [i - 98] = int.Parse (delen [i]);
		for (i = 122; i < 146; i++)
			aantalKruiden [i - 122] = int.Parse (delen [i]);
		for (i = 146; i < 162; i++)
			kast [i - 146] = int.Parse (delen [i]);
		for (i = 162; i < 178; i++)
			aantalKast [i - 162] = int.Parse (delen [i]);
		for (i = 178; i < 182; i++)
			tools [i - 178] = int.Parse (delen [i]);
		for (i = 182; i < 186; i++)
			koken [i - 182] = int.Parse (delen [i]);
		tekst = "4,save,";
		for (i = 0; i < algemeen.Length; i++)
			if (algemeen [i] < 10)
				tekst = tekst + "0" + algemeen [i] + ",";
			else
				tekst = tekst + algemeen [i] + ",";
		for (i = 0; i < aantalAlgemeen.Length; i++)
			if (aantalAlgemeen [i] < 10)
				tekst = tekst + "0" + aantalAlgemeen [i] + ",";
			else
				tekst = tekst + aantalAlgemeen [i] + ",";
		for (i = 0; i < magie.Length; i++)
			if (magie [i] < 10)
				tekst = tekst + "0" + magie [i] + ",";
			else
				tekst = tekst + magie [i] + ",";
		for (i = 0; i < aantalMagie.Length; i++)
			if (aantalMagie [i] < 10)
				tekst = tekst + "0" + aantalMagie [i] + ",";
			else
				tekst = tekst + aantalMagie [i] + ",";
		for (i = 0; i < kruiden.Length; i++)
			if (kruiden [i] < 10)
				tekst = tekst + "0" + kruiden [i] + ",";
			else
				tekst = tekst + kruiden [i] + ",";
		for (i = 0; i < aantalKruiden.Length; i++)
			if (aantalKruiden [i] < 10)
				tekst = tekst + "0" + aantalKruiden [i] + ",";
			else
				tekst = tekst + aantalKruiden [i] + ",";
		for (i = 0; i < kast.Length; i++)
			if (kast [i] < 10)
				tekst = tekst + "0" + kast [i] + ",";
			else
				tekst = tekst + kast [i] + ",";
		for (i = 0; i < aantalKast.Length; i++)
			if (aantalKast [i] < 10)
				tekst = tekst + "0" + aantalKast [i] + ",";
			else
				tekst = tekst + aantalKast [i] + ",";
		for (i = 0; i < tools.Length; i++)
			if (tools [i] < 10)
				tekst = tekst + "0" + tools [i] + ",";
			else
				tekst = tekst + tools [i] + ",";
		for (i = 0; i < koken.Length; i++)
			if (koken [i] < 10)
				tekst = tekst + "0" + koken [i] + ",";
			else
				tekst = tekst + koken [i] + ",";
		tekst = tekst + "00,00,00,00";
		File.WriteAllText (Locatie, tekst);
	}

	/// <summary>
	/// Creates the "save N" folder, then sends setsave before SaveEncrypted, so the receiving
	/// components know the slot before they get the text. The old file is deleted 0.25 seconds
	/// later. The tekst parameter hides the field of the same name.
	/// </summary>
	IEnumerator Convert5(int savebestand, string tekst)
	{
		
		Directory.CreateDirectory(appdata + "/SwapeCraft/saves/save " + savebestand + "/" );
		gameObject.SendMessage ("setsave", savebestand);
		gameObject.SendMessage ("SaveEncrypted", tekst);
		yield return new WaitForSeconds (0.25F);
		File.Delete (appdata + "/SwapeCraft/saves/0" + savebestand + ".scinv");
	}
}
