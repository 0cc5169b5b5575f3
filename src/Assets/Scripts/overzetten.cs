using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.IO;


[System.Serializable]
public class overzetten : MonoBehaviour
{
	private string appdata;
	private string tekst;
	private string[] temp;

	void Start()
	{

		if (!Application.isWebPlayer) {
			appdata = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData);

			if (Directory.Exists ("C://Program Files/SwapeCraft/") && !Directory.Exists (appdata + "/SwapeCraft/")) {
				Directory.CreateDirectory (appdata + "/SwapeCraft/");
				Directory.Move ("C://Program Files/SwapeCraft/saves/", appdata + "/SwapeCraft/saves/");
				if (Directory.GetFileSystemEntries ("C://Program Files/SwapeCraft/").Length == 0)
					Directory.Delete ("C://Program Files/SwapeCraft/");
				for (int i = 0; i < 6; i++) {
					if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
						Convert1 (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					}
				}
			}
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					temp = tekst.Split (","[0]);
					if (int.Parse (temp [0]) < 2) {
						Convert2 (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					}
					if (File.Exists (appdata + "/SwapeCraft/saves/A0" + i + ".scdat"))
						File.Delete (appdata + "/SwapeCraft/saves/A0" + i + ".scdat");
				}
			}
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					temp = tekst.Split (","[0]);
					if (int.Parse (temp [0]) < 3) {
						Convert3 (appdata + "/SwapeCraft/saves/0" + i + ".scinv", temp);
					}
				}
			}
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					temp = tekst.Split (","[0]);
					if (int.Parse (temp [0]) < 4) {
						Convert4 (appdata + "/SwapeCraft/saves/0" + i + ".scinv", temp);
					}
				}
			}
			for (int i = 0; i < 6; i++) {
				if (File.Exists (appdata + "/SwapeCraft/saves/0" + i + ".scinv")) {
					tekst = File.ReadAllText (appdata + "/SwapeCraft/saves/0" + i + ".scinv");
					StartCoroutine (Convert5 (i, tekst));
				}
			}
		}
	}

	void Convert1(string Locatie)
	{
		string test = File.ReadAllText (Locatie);
		string[] test2 = test.Split (","[0]);
		int[] temp = new int[88];

		for(int i=0;i<test2.Length;i++)
			if (int.Parse (test2 [i]) == 2)
				temp [i] = 6;
			else if (int.Parse (test2 [i]) == 1)
				temp [i] = 1;
			else if (int.Parse (test2 [i]) == 2)
				temp [i] = 6;
			else if (int.Parse (test2 [i]) == 3)
				temp [i] = 11;
			else if (int.Parse (test2 [i]) == 4)
				temp [i] = 12;
			else if (int.Parse (test2 [i]) == 5)
				temp [i] = 13;
			else if (int.Parse (test2 [i]) == 6)
				temp [i] = 14;
			else if (int.Parse (test2 [i]) == 7)
				temp [i] = 25;
			else if (int.Parse (test2 [i]) == 8)
				temp [i] = 26;
			else if (int.Parse (test2 [i]) == 50)
				temp [i] = 50;
			else if (int.Parse (test2 [i]) == 51)
				temp [i] = 51;
			else if (int.Parse (test2 [i]) == 52)
				temp [i] = 52;
			else if (int.Parse (test2 [i]) == 53)
				temp [i] = 53;
			else if (int.Parse (test2 [i]) == 54)
				temp [i] = 54;
			else if (int.Parse (test2 [i]) == 60)
				temp [i] = 60;
			else if (int.Parse (test2 [i]) == 61)
				temp [i] = 61;
			else if (int.Parse (test2 [i]) == 62)
				temp [i] = 62;
			else if (int.Parse (test2 [i]) == 63)
				temp [i] = 63;
			else if (int.Parse (test2 [i]) == 64)
				temp [i] = 64;
			else if (int.Parse (test2 [i]) == 70)
				temp [i] = 80;
			else if (int.Parse (test2 [i]) == 71)
				temp [i] = 81;
			else if (int.Parse (test2 [i]) == 72)
				temp [i] = 82;
			else if (int.Parse (test2 [i]) == 73)
				temp [i] = 83;
			else if (int.Parse (test2 [i]) == 74)
				temp [i] = 84;
			else if (int.Parse (test2 [i]) == 70)
				temp [i] = 80;
			else if (int.Parse (test2 [i]) == 71)
				temp [i] = 81;
			else if (int.Parse (test2 [i]) == 72)
				temp [i] = 82;
			else if (int.Parse (test2 [i]) == 73)
				temp [i] = 83;
			else if (int.Parse (test2 [i]) == 74)
				temp [i] = 84;
			else
				temp [i] = 0;

		for (int i = 0; i < temp.Length; i++) {
			if (i == 0)
				test = "1,save," + temp [i];
			else
				test = test + "," + temp [i];
		}
		test = test + ",60,61,62,63";

		File.WriteAllText (Locatie, test);
	}


	void Convert2(string Locatie)
	{
		string test = File.ReadAllText (Locatie);
		string[] test2 = test.Split (","[0]);
		for(int i=2;i<94;i++){

			if (int.Parse (test2 [i]) == 150)
				test2 [i] = 0 + "";
			if (int.Parse (test2 [i]) == 151)
				test2 [i] = 0 + "";
			if (int.Parse (test2 [i]) == 152)
				test2 [i] = 0 + "";
		}
		test = "";
		for(int i=0;i<94;i++)
		{
			if(i<93)
				test=test+test2[i]+",";
			if(i==93)
				test=test+test2[i];
		}
		File.WriteAllText (Locatie, test);
	}

	void Convert3(string Locatie, string[] temp)
	{
		int[] s = new int[24];
		int[] i = new int[24];
		int[] o = new int[24];
		int[] p = new int[16];
		int[] q = new int[4];
		int[] s1 = new int[24];
		int[] i1 = new int[24];
		int[] o1 = new int[24];
		int[] p1 = new int[16];
		for (int test = 2; test < 26; test++)
			s [test - 2] = int.Parse (temp [test]);
		for (int test = 26; test < 50; test++)
			i [test - 26] = int.Parse (temp [test]);
		for (int test = 50; test < 74; test++)
			o [test - 50] = int.Parse (temp [test]);
		for (int test = 74; test < 90; test++)
			p [test - 74] = int.Parse (temp [test]);
		for (int test = 90; test < 94; test++)
			q [test - 90] = int.Parse (temp [test]);
		tekst = "3,save,";
		for (int test = 0; test < s.Length; test++)
			if (s [test] < 10)
				tekst = tekst + "0" + s [test] + ",";
			else
				tekst = tekst + s [test] + ",";
		for (int test = 0; test < s1.Length; test++)
			if (s1 [test] < 10)
				tekst = tekst + "0" + s1 [test] + ",";
			else
				tekst = tekst + s1 [test] + ",";
		for (int test = 0; test < i.Length; test++)
			if (i [test] < 10)
				tekst = tekst + "0" + i [test] + ",";
			else
				tekst = tekst + i [test] + ",";
		for (int test = 0; test < i1.Length; test++)
			if (i1 [test] < 10)
				tekst = tekst + "0" + i1 [test] + ",";
			else
				tekst = tekst + i1 [test] + ",";
		for (int test = 0; test < o.Length; test++)
			if (o [test] < 10)
				tekst = tekst + "0" + o [test] + ",";
			else
				tekst = tekst + o [test] + ",";
		for (int test = 0; test < o1.Length; test++)
			if (o1 [test] < 10)
				tekst = tekst + "0" + o1 [test] + ",";
			else
				tekst = tekst + o1 [test] + ",";
		for (int test = 0; test < p.Length; test++)
			if (p [test] < 10)
				tekst = tekst + "0" + p [test] + ",";
			else
				tekst = tekst + p [test] + ",";
		for (int test = 0; test < p1.Length; test++)
			if (p1 [test] < 10)
				tekst = tekst + "0" + p1 [test] + ",";
			else
				tekst = tekst + p1 [test] + ",";
		if (q [3] > 100)
			q [3] = 63;
		for (int test = 0; test < 4; test++)
			if (q [test] < 10)
				tekst = tekst + "0" + q [test] + ",";
			else
				tekst = tekst + q [test] + ",";
		tekst = tekst + "00,00,00,00";
		File.WriteAllText (Locatie, tekst);
	}


	void Convert4(string Locatie, string[] temp)
	{
		int[] s = new int[24];
		int[] i = new int[24];
		int[] o = new int[24];
		int[] p = new int[24];
		int[] q = new int[24];
		int[] r = new int[24];
		int[] s1 = new int[24];
		int[] o1 = new int[24];
		int[] p1 = new int[4];
		int[] q1 = new int[4];
		int test;
		for (test = 2; test < 26; test++)
			s [test - 2] = int.Parse (temp [test]);
		for (test = 26; test < 50; test++)
			i [test - 26] = int.Parse (temp [test]);
		for (test = 50; test < 74; test++)
			o [test - 50] = int.Parse (temp [test]);
		for (test = 74; test < 98; test++)
			p [test - 74] = int.Parse (temp [test]);
		for (test = 98; test < 122; test++)
			q [test - 98] = int.Parse (temp [test]);
		for (test = 122; test < 146; test++)
			r [test - 122] = int.Parse (temp [test]);
		for (test = 146; test < 162; test++)
			s1 [test - 146] = int.Parse (temp [test]);
		for (test = 162; test < 178; test++)
			o1 [test - 162] = int.Parse (temp [test]);
		for (test = 178; test < 182; test++)
			p1 [test - 178] = int.Parse (temp [test]);
		for (test = 182; test < 186; test++)
			q1 [test - 182] = int.Parse (temp [test]);
		tekst = "4,save,";
		for (test = 0; test < s.Length; test++)
			if (s [test] < 10)
				tekst = tekst + "0" + s [test] + ",";
			else
				tekst = tekst + s [test] + ",";
		for (test = 0; test < i.Length; test++)
			if (i [test] < 10)
				tekst = tekst + "0" + i [test] + ",";
			else
				tekst = tekst + i [test] + ",";
		for (test = 0; test < o.Length; test++)
			if (o [test] < 10)
				tekst = tekst + "0" + o [test] + ",";
			else
				tekst = tekst + o [test] + ",";
		for (test = 0; test < p.Length; test++)
			if (p [test] < 10)
				tekst = tekst + "0" + p [test] + ",";
			else
				tekst = tekst + p [test] + ",";
		for (test = 0; test < q.Length; test++)
			if (q [test] < 10)
				tekst = tekst + "0" + q [test] + ",";
			else
				tekst = tekst + q [test] + ",";
		for (test = 0; test < r.Length; test++)
			if (r [test] < 10)
				tekst = tekst + "0" + r [test] + ",";
			else
				tekst = tekst + r [test] + ",";
		for (test = 0; test < s1.Length; test++)
			if (s1 [test] < 10)
				tekst = tekst + "0" + s1 [test] + ",";
			else
				tekst = tekst + s1 [test] + ",";
		for (test = 0; test < o1.Length; test++)
			if (o1 [test] < 10)
				tekst = tekst + "0" + o1 [test] + ",";
			else
				tekst = tekst + o1 [test] + ",";
		for (test = 0; test < p1.Length; test++)
			if (p1 [test] < 10)
				tekst = tekst + "0" + p1 [test] + ",";
			else
				tekst = tekst + p1 [test] + ",";
		for (test = 0; test < q1.Length; test++)
			if (q1 [test] < 10)
				tekst = tekst + "0" + q1 [test] + ",";
			else
				tekst = tekst + q1 [test] + ",";
		tekst = tekst + "00,00,00,00";
		File.WriteAllText (Locatie, tekst);
	}

	IEnumerator Convert5(int savebestand, string tekst)
	{
		
		Directory.CreateDirectory(appdata + "/SwapeCraft/saves/save " + savebestand + "/" );
		gameObject.SendMessage ("setsave", savebestand);
		gameObject.SendMessage ("SaveEncrypted", tekst);
		yield return new WaitForSeconds (0.25F);
		File.Delete (appdata + "/SwapeCraft/saves/0" + savebestand + ".scinv");
	}
}
