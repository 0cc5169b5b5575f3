/*
 * Draws the start menu with Unity's immediate-mode GUI and moves between its screens by flipping
 * boolean flags inside OnGUI. The screens are the main menu, a new game slot list, a load slot
 * list, a delete mode and two confirmation dialogs. Each of the five slots maps to a folder under
 * the user's application data folder: new game and delete look for that folder, while load looks
 * for an inv.scd file inside it. Choosing a slot stores its number in levelnummer and whether it
 * is fresh in nieuwSpel, then loads scene index 2. Start keeps this object alive across scene
 * loads, so those public fields outlive the menu scene.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class HoofdmenuScript : MonoBehaviour
{
    /// <summary>
    /// Set true by the constructor, so the first pass shows the main menu; the other screen flags
    /// start false.
    /// </summary>
    public bool hoofdmenu;
    public bool nieuwSpelScherm;
    public bool spelLadenScherm;
    public bool laadScherm;
    public bool optiesScherm;
    public Texture2D SwapeCraftLogo;
    public GUISkin menuOpmaak;
    public GUISkin IngameMenuOpmaak;
    public GUIStyle FouteKnopStijl;
    /// <summary>
    /// Slot number from 1 to 5, written by the last new game, load or delete click; it keeps its
    /// value after the menu scene is left.
    /// </summary>
    public int levelnummer;
    /// <summary>
    /// True when the chosen slot is started fresh, false when it is picked from the load list.
    /// </summary>
    public bool nieuwSpel;
    private bool nieuwSpelBevestigingsmenuActief;
    private bool verwijderBevestigingsmenuActief;
    public Texture2D nieuwSpelBevestigingsmenuAchtergrond;
    public Texture2D verwijderBevestigingsmenuAchtergrond;
    /// <summary>
    /// VersieScript sets this when a newer version is found and clears it when its notice is
    /// dismissed; while it is true, the main menu buttons are not drawn.
    /// </summary>
    public bool updatebeschikbaar;
    /// <summary>
    /// While true, the new game and load lists are hidden and the delete list is drawn instead; the
    /// screen flag underneath stays set, so Annuleren returns to the same list.
    /// </summary>
    private bool verwijdermode;
    /// <summary>
    /// Application data folder path, filled in Start; every save path below is built by appending a
    /// slot folder to it.
    /// </summary>
    private string appdata;
    public HoofdmenuScript()
    {
        hoofdmenu = true;
    }
    /// <summary>
    /// Blocks run in order within one call, so a flag changed by a click in an earlier block is
    /// already seen by the later blocks in the same pass. For example, Nieuw Spel sets
    /// nieuwSpelScherm, and the slot list below draws immediately.
    /// </summary>
    public virtual void OnGUI()
    {
        // The skin is set again at the start of each call because it is switched to
        // IngameMenuOpmaak further down for the dialogs.
        GUI.skin = menuOpmaak;
        // The logo always shows on the main menu. It shows on the slot screens or the new game
        // dialog only when the screen is taller than 600 pixels. The delete dialog is not part of
        // this test.
        if (hoofdmenu || ((nieuwSpelScherm || spelLadenScherm || nieuwSpelBevestigingsmenuActief) && Screen.height > 600)) GUI.Label(new Rect(Screen.width / 2 - 325, Screen.height / 4 - 105, 650, 110), SwapeCraftLogo);
        // The buttons form a centred 300-pixel-wide column, each one 65 pixels below the last.
        // None of them are drawn while updatebeschikbaar is true.
        if (hoofdmenu && !updatebeschikbaar)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 90, 300, 50), "Nieuw Spel"))
            {
                hoofdmenu = false;
                nieuwSpelScherm = true;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 25, 300, 50), "Spel Laden"))
            {
                hoofdmenu = false;
                spelLadenScherm = true;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 40, 300, 50), "Opties"))
            {
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 105, 300, 50), "Afsluiten")) Application.Quit();
        }
        // This is the new game list. Each slot button checks whether that slot's save folder
        // already exists before deciding what happens.
        if (nieuwSpelScherm && !verwijdermode)
        {
            // If the folder exists, only the slot and mode are stored and the overwrite dialog
            // opens. For Level 1 that gives levelnummer 1, nieuwSpel true and the list hidden.
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 180, 300, 50), "Level 1")) if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 1/")))
                {
                    levelnummer = 1;
                    nieuwSpel = true;
                    nieuwSpelBevestigingsmenuActief = true;
                    nieuwSpelScherm = false;
                }
                else
                {
                    // If there is no folder yet, the game scene loads at once without a
                    // confirmation step.
                    levelnummer = 1;
                    nieuwSpel = true;
                    Application.LoadLevel(2);
                    nieuwSpelScherm = false;
                }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 115, 300, 50), "Level 2")) if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 2/")))
                {
                    levelnummer = 2;
                    nieuwSpel = true;
                    nieuwSpelBevestigingsmenuActief = true;
                    nieuwSpelScherm = false;
                }
                else
                {
                    levelnummer = 2;
                    nieuwSpel = true;
                    Application.LoadLevel(2);
                    nieuwSpelScherm = false;
                }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 50), "Level 3")) if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 3/")))
                {
                    levelnummer = 3;
                    nieuwSpel = true;
                    nieuwSpelBevestigingsmenuActief = true;
                    nieuwSpelScherm = false;
                }
                else
                {
                    levelnummer = 3;
                    nieuwSpel = true;
                    Application.LoadLevel(2);
                    nieuwSpelScherm = false;
                }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 15, 300, 50), "Level 4")) if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 4/")))
                {
                    levelnummer = 4;
                    nieuwSpel = true;
                    nieuwSpelBevestigingsmenuActief = true;
                    nieuwSpelScherm = false;
                }
                else
                {
                    levelnummer = 4;
                    nieuwSpel = true;
                    Application.LoadLevel(2);
                    nieuwSpelScherm = false;
                }
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300, 50), "Level 5")) if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 5/")))
                {
                    levelnummer = 5;
                    nieuwSpel = true;
                    nieuwSpelBevestigingsmenuActief = true;
                    nieuwSpelScherm = false;
                }
                else
                {
                    levelnummer = 5;
                    nieuwSpel = true;
                    Application.LoadLevel(2);
                    nieuwSpelScherm = false;
                }
            // Verwijderen and Terug split the bottom row into two 145-pixel buttons with a
            // 10-pixel gap between them.
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 145, 145, 50), "Verwijderen")) verwijdermode = true;
            if (GUI.Button(new Rect(Screen.width / 2 + 5, Screen.height / 2 + 145, 145, 50), "Terug"))
            {
                hoofdmenu = true;
                nieuwSpelScherm = false;
            }
        }
        // This is the load list. A slot is clickable only when its inv.scd file exists; otherwise
        // a button in FouteKnopStijl is drawn and its click result is ignored.
        if (spelLadenScherm && !verwijdermode)
        {
            if (System.IO.File.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 1/inv.scd")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 180, 300, 50), "Level 1"))
                {
                    levelnummer = 1;
                    // nieuwSpel is set false, which marks the slot as loaded rather than started
                    // fresh.
                    nieuwSpel = false;
                    Application.LoadLevel(2);
                    spelLadenScherm = false;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 180, 300, 50), "Level 1", FouteKnopStijl);
            if (System.IO.File.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 2/inv.scd")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 115, 300, 50), "Level 2"))
                {
                    levelnummer = 2;
                    nieuwSpel = false;
                    Application.LoadLevel(2);
                    spelLadenScherm = false;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 115, 300, 50), "Level 2", FouteKnopStijl);
            if (System.IO.File.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 3/inv.scd")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 50), "Level 3"))
                {
                    levelnummer = 3;
                    nieuwSpel = false;
                    Application.LoadLevel(2);
                    spelLadenScherm = false;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 50), "Level 3", FouteKnopStijl);
            if (System.IO.File.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 4/inv.scd")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 15, 300, 50), "Level 4"))
                {
                    levelnummer = 4;
                    nieuwSpel = false;
                    Application.LoadLevel(2);
                    spelLadenScherm = false;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 15, 300, 50), "Level 4", FouteKnopStijl);
            if (System.IO.File.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 5/inv.scd")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300, 50), "Level 5"))
                {
                    levelnummer = 5;
                    nieuwSpel = false;
                    Application.LoadLevel(2);
                    spelLadenScherm = false;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300, 50), "Level 5", FouteKnopStijl);
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 145, 145, 50), "Verwijderen")) verwijdermode = true;
            if (GUI.Button(new Rect(Screen.width / 2 + 5, Screen.height / 2 + 145, 145, 50), "Terug"))
            {
                hoofdmenu = true;
                spelLadenScherm = false;
            }
        }
        // The delete list replaces whichever slot screen was open and is hidden while its
        // confirmation dialog is up. Here a slot is enabled whenever its folder exists, even if it
        // has no inv.scd.
        if (verwijdermode && !verwijderBevestigingsmenuActief)
        {
            if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 1/")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 180, 300, 50), "Level 1"))
                {
                    // This only marks the slot; nothing is deleted until Doorgaan is pressed in
                    // the dialog below.
                    verwijderBevestigingsmenuActief = true;
                    levelnummer = 1;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 180, 300, 50), "Level 1", FouteKnopStijl);
            if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 2/")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 115, 300, 50), "Level 2"))
                {
                    verwijderBevestigingsmenuActief = true;
                    levelnummer = 2;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 115, 300, 50), "Level 2", FouteKnopStijl);
            if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 3/")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 50), "Level 3"))
                {
                    verwijderBevestigingsmenuActief = true;
                    levelnummer = 3;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 50), "Level 3", FouteKnopStijl);
            if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 4/")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 15, 300, 50), "Level 4"))
                {
                    verwijderBevestigingsmenuActief = true;
                    levelnummer = 4;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 15, 300, 50), "Level 4", FouteKnopStijl);
            if (System.IO.Directory.Exists(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save 5/")))
            {
                if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300, 50), "Level 5"))
                {
                    verwijderBevestigingsmenuActief = true;
                    levelnummer = 5;
                }
            }
            else GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300, 50), "Level 5", FouteKnopStijl);
            // Annuleren leaves delete mode, so the new game or load list that was open before
            // reappears.
            if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 145, 300, 50), "Annuleren")) verwijdermode = false;
        }
        // Both dialogs below use the in-game skin and share the same centred background area, with
        // Annuleren on the left and Doorgaan on the right.
        GUI.skin = IngameMenuOpmaak;
        if (nieuwSpelBevestigingsmenuActief)
        {
            GUI.Label(new Rect(Screen.width / 2 - 145, Screen.height / 2 - 75, 300, 150), nieuwSpelBevestigingsmenuAchtergrond);
            if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 8, 100, 50), "Annuleren"))
            {
                // Cancelling returns to the new game list; levelnummer still holds the slot.
                nieuwSpelBevestigingsmenuActief = false;
                nieuwSpelScherm = true;
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 4, Screen.height / 2 + 8, 100, 50), "Doorgaan"))
            {
                // levelnummer and nieuwSpel were already set when the slot was clicked, so the
                // scene loads with the existing slot marked as new.
                Application.LoadLevel(2);
                nieuwSpelBevestigingsmenuActief = false;
                nieuwSpelScherm = false;
            }
        }
        if (verwijderBevestigingsmenuActief)
        {
            GUI.Label(new Rect(Screen.width / 2 - 145, Screen.height / 2 - 75, 300, 150), verwijderBevestigingsmenuAchtergrond);
            if (GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 2 + 8, 100, 50), "Annuleren")) verwijderBevestigingsmenuActief = false;
            if (GUI.Button(new Rect(Screen.width / 2 + 4, Screen.height / 2 + 8, 100, 50), "Doorgaan"))
            {
                // Builds the slot path from levelnummer (for slot 3, the folder ending in "save
                // 3/") and deletes it with all its contents. verwijdermode stays on, so the delete
                // list returns with that slot now drawn disabled.
                System.IO.Directory.Delete(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(appdata, "/SwapeCraft/saves/save "), levelnummer), "/"), true);
                verwijderBevestigingsmenuActief = false;
            }
        }
    }
    public virtual void Start()
    {
        // Keeps this object and its fields alive through the Application.LoadLevel calls made from
        // the menu.
        GameObject.DontDestroyOnLoad(base.transform.gameObject);
        // appdata is filled here, and every save path checked or deleted in OnGUI is built from
        // it.
        appdata = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
    }
    public virtual void Main()
    {
    }
}
