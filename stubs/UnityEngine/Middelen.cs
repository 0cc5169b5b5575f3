// Stand-in voor UnityEngine's middelen: Texture, Texture2D (met echte PNG-bytes via StbImageWriteSharp), Material,
// WWW (een HTTP GET via HttpClient) en WaitForSeconds; alleen wat de scripts aanroepen. Geen echte Unity.
using System;
using System.IO;
using System.Net.Http;
using StbImageWriteSharp;

namespace UnityEngine
{
	public enum TextureFormat { RGB24 }

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int breedte, int hoogte)
		{
			width = breedte;
			height = hoogte;
			pixels = new Color[breedte * hoogte];
		}

		public Texture2D(int breedte, int hoogte, TextureFormat formaat, bool mipmap) : this(breedte, hoogte)
		{
		}

		// y telt van onderen, zoals in Unity
		public void SetPixel(int x, int y, Color kleur)
		{
			pixels[y * width + x] = kleur;
		}

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			byte[] data = new byte[width * height * 3];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * 3;
					data[i] = Byte(c.r);
					data[i + 1] = Byte(c.g);
					data[i + 2] = Byte(c.b);
				}
			MemoryStream uit = new MemoryStream();
			new ImageWriter().WritePng(data, width, height, ColorComponents.RedGreenBlue, uit);
			return uit.ToArray();
		}

		static byte Byte(float f)
		{
			return (byte)Math.Round(Math.Clamp(f, 0f, 1f) * 255);
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class WaitForSeconds
	{
		internal float seconden;

		public WaitForSeconds(float seconden)
		{
			this.seconden = seconden;
		}
	}

	// Haalt het adres meteen op; een yield return erop wacht dus nooit langer dan een frame
	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = "";
		public string error;

		public WWW(string adres)
		{
			try
			{
				HttpResponseMessage antwoord = client.GetAsync(adres).Result;
				if (antwoord.IsSuccessStatusCode) text = antwoord.Content.ReadAsStringAsync().Result;
				else error = (int)antwoord.StatusCode + " " + antwoord.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}
	}
}
