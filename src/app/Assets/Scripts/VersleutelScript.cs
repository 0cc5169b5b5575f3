using UnityEngine;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

// Versleutelt de opslag van saveinv en overzetten; beide spreken het aan met SendMessage.
[System.Serializable]
public class VersleutelScript : MonoBehaviour
{
	private int savebestand;			// Save bestand
	private static byte[] sleutel = SHA256.HashData(Encoding.UTF8.GetBytes("SwapeCraft versleutelt zijn saves"));

	public void setsave(int bestand)
	{
		savebestand = bestand;
	}

	private string bestandsnaam()
	{
		return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/SwapeCraft/saves/save " + savebestand + "/inv.scd";
	}

	// Schrijft de tekst versleuteld weg: eerst de willekeurige IV, dan de versleutelde tekst
	public void SaveEncrypted(string tekst)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = sleutel;
			byte[] versleuteld = aes.EncryptCbc(Encoding.UTF8.GetBytes(tekst), aes.IV);
			byte[] inhoud = new byte[aes.IV.Length + versleuteld.Length];
			aes.IV.CopyTo(inhoud, 0);
			versleuteld.CopyTo(inhoud, aes.IV.Length);
			File.WriteAllBytes(bestandsnaam(), inhoud);
		}
	}

	// Leest en ontsleutelt het bestand en geeft de tekst terug aan saveinv
	public void LoadEncrypted()
	{
		byte[] inhoud = File.ReadAllBytes(bestandsnaam());
		using (Aes aes = Aes.Create())
		{
			aes.Key = sleutel;
			byte[] tekst = aes.DecryptCbc(inhoud.AsSpan(16).ToArray(), inhoud.AsSpan(0, 16).ToArray());
			gameObject.SendMessage("leesgegevens", Encoding.UTF8.GetString(tekst));
		}
	}
}
