/*
 * Draws the in-game toolbar at positie: a background image, buttons that call into the escape
 * menu, inventory and house scripts, and a row of five hearts read from GezondheidScript.levens.
 * The build button has three looks: locked while HuisScript.vrijgespeeld is false, and on or off
 * following HuisScript.bouwMode once it is unlocked.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class IGMenuScript : MonoBehaviour
{
    public Vector2 positie;
    public Texture2D achtergrond;
    public HuisScript HuisScript;
    public InventoryScript InventoryScript;
    public GezondheidScript GezondheidScript;
    public Texture2D menuKnopIMG;
    public Texture2D rugzakKnopIMG;
    public EscapeMenuScript EscapeMenuScript;
    public Texture2D bouwModeUitIMG;
    public Texture2D bouwModeAanIMG;
    public Texture2D bouwModeLockedIMG;
    public Texture2D heelHartIMG;
    public Texture2D halfHartIMG;
    public Texture2D geenHartIMG;
    public IGMenuScript()
    {
        // This is the top-left offset in pixels; every control below is placed relative to it.
        positie = new Vector2(5f, 5f);
    }
    public virtual void OnGUI()
    {
        GUI.Label(new Rect(positie.x, positie.y, achtergrond.width, achtergrond.height), achtergrond);
        if (GUI.Button(new Rect(positie.x + 13, positie.y + 8, 50, 50), menuKnopIMG)) EscapeMenuScript.OpenOfSluit();
        if (GUI.Button(new Rect(positie.x + 74, positie.y + 8, 50, 50), rugzakKnopIMG)) InventoryScript.openInventoryMenu();
        // Both the on and off images call startBouwMode. The locked button is drawn, but its click
        // is ignored.
        if (HuisScript.vrijgespeeld)
        {
            if (HuisScript.bouwMode)
            {
                if (GUI.Button(new Rect(positie.x + 135, positie.y + 8, 50, 50), bouwModeAanIMG)) HuisScript.startBouwMode();
            }
            else if (GUI.Button(new Rect(positie.x + 135, positie.y + 8, 50, 50), bouwModeUitIMG)) HuisScript.startBouwMode();
        }
        else GUI.Button(new Rect(positie.x + 135, positie.y + 8, 50, 50), bouwModeLockedIMG);
        // Each heart covers two points of levens: heart k (0 to 4) is empty below 2k+1, half at
        // exactly 2k+1 and full above it. With levens 5, the first two hearts are full, the third
        // is half and the last two are empty. Ten or more fills all five hearts.
        if (GezondheidScript.levens < 1) GUI.Label(new Rect(positie.x + 15, positie.y + 64, 33, 27), geenHartIMG);
        if (GezondheidScript.levens == 1) GUI.Label(new Rect(positie.x + 15, positie.y + 64, 33, 27), halfHartIMG);
        if (GezondheidScript.levens > 1) GUI.Label(new Rect(positie.x + 15, positie.y + 64, 33, 27), heelHartIMG);
        if (GezondheidScript.levens < 3) GUI.Label(new Rect(positie.x + 51, positie.y + 64, 33, 27), geenHartIMG);
        if (GezondheidScript.levens == 3) GUI.Label(new Rect(positie.x + 51, positie.y + 64, 33, 27), halfHartIMG);
        if (GezondheidScript.levens > 3) GUI.Label(new Rect(positie.x + 51, positie.y + 64, 33, 27), heelHartIMG);
        if (GezondheidScript.levens < 5) GUI.Label(new Rect(positie.x + 86, positie.y + 64, 33, 27), geenHartIMG);
        if (GezondheidScript.levens == 5) GUI.Label(new Rect(positie.x + 86, positie.y + 64, 33, 27), halfHartIMG);
        if (GezondheidScript.levens > 5) GUI.Label(new Rect(positie.x + 86, positie.y + 64, 33, 27), heelHartIMG);
        if (GezondheidScript.levens < 7) GUI.Label(new Rect(positie.x + 122, positie.y + 64, 33, 27), geenHartIMG);
        if (GezondheidScript.levens == 7) GUI.Label(new Rect(positie.x + 122, positie.y + 64, 33, 27), halfHartIMG);
        if (GezondheidScript.levens > 7) GUI.Label(new Rect(positie.x + 122, positie.y + 64, 33, 27), heelHartIMG);
        if (GezondheidScript.levens < 9) GUI.Label(new Rect(positie.x + 158, positie.y + 64, 33, 27), geenHartIMG);
        if (GezondheidScript.levens == 9) GUI.Label(new Rect(positie.x + 158, positie.y + 64, 33, 27), halfHartIMG);
        if (GezondheidScript.levens > 9) GUI.Label(new Rect(positie.x + 158, positie.y + 64, 33, 27), heelHartIMG);
    }
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
