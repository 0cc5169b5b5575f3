/*
 * Outside the editor and web player, downloads the text at versienummerURL and stores it as
 * nieuwsteVersieText. That text and downloadLink are exposed through getters, and the object is
 * kept alive across scene loads.
 */
using UnityEngine ;
using System.Collections ;
using System ;
using System.Collections.Generic ;
using UnityScript.Lang ;

[Serializable]
public class DownloadVersie : MonoBehaviour
{
	public string versienummerURL = "http://www.studio.example/swapecraft/SwapeCraftVersie.txt";
	public string downloadLink = "http://studio.example/swapecraft.php";
	public string nieuwsteVersieText;
	public virtual System.Collections.IEnumerator Start (){
		if (!Application.isEditor && !Application.isWebPlayer){
			WWW versienummerWWW = new WWW(versienummerURL);
			yield return versienummerWWW;
			nieuwsteVersieText = versienummerWWW.text;
		}
		// Runs after the download finishes, or at once when the download is skipped.
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual string getNieuwsteVersieText (){
		return nieuwsteVersieText;
	}
	public virtual string getDownloadLink (){
		return downloadLink;
	}
	public virtual void Main (){
	}

}
