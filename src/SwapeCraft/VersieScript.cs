/*
 * Checks for a newer build and shows an update notice. Outside the editor and web player, Start
 * reads the newest version text and download link from the DownloadVersie component on the object
 * tagged Downloader. If that number is above versieNummerGetal, it sets verouderd and
 * HoofdmenuScript.updatebeschikbaar, which hides the main menu buttons. OnGUI then draws a dialog
 * whose Download button opens the link and whose Annuleren button closes it and gives the menu
 * back.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class VersieScript : MonoBehaviour
{
    public int versieNummerGetal;
    public string nieuwsteVersieText;
    public bool verouderd;
    public string downloadLink;
    public HoofdmenuScript HoofdmenuScript;
    public Texture2D achtergrond;
    public GUISkin SwapeCraftGUI;
    private bool annuleren;
    public VersieScript()
    {
    }
    public virtual void Start()
    {
        if (!Application.isEditor && !Application.isWebPlayer)
        {
            DownloadVersie DownloadVersie = (DownloadVersie)GameObject.FindWithTag("Downloader").GetComponent(typeof(DownloadVersie));
            nieuwsteVersieText = DownloadVersie.getNieuwsteVersieText();
            downloadLink = DownloadVersie.getDownloadLink();
            int nieuwsteVersieGetal = UnityBuiltins.parseInt(nieuwsteVersieText);
            if (versieNummerGetal < nieuwsteVersieGetal)
            {
                verouderd = true;
                HoofdmenuScript.updatebeschikbaar = true;
            }
        }
        // The lookup runs before this object takes the VersieObject tag, so it reaches an earlier
        // tagged instance, which then destroys the object tagged FoutVersieObject.
        if (GameObject.FindWithTag("VersieObject")) ((VersieScript)GameObject.FindWithTag("VersieObject").GetComponent(typeof(VersieScript))).WisFoutVersieObject();
        tag = "VersieObject";
        // This object is kept across scene loads together with its new tag.
        GameObject.DontDestroyOnLoad(base.transform.gameObject);
    }
    public virtual void OnGUI()
    {
        GUI.skin = SwapeCraftGUI;
        if (verouderd && !annuleren)
        {
            GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 75, 300, 150), achtergrond);
            if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 8, 100, 50), "Download")) Application.OpenURL(downloadLink);
            if (GUI.Button(new Rect(Screen.width / 2 + 4, Screen.height / 2 + 8, 100, 50), "Annuleren"))
            {
                annuleren = true;
                HoofdmenuScript.updatebeschikbaar = false;
            }
        }
    }
    public virtual void WisFoutVersieObject()
    {
        if (GameObject.FindWithTag("FoutVersieObject")) GameObject.Destroy(GameObject.FindWithTag("FoutVersieObject"));
    }
    public virtual void Main()
    {
    }
}
