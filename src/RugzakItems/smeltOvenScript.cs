/*
 * Runs a smelting-oven window in Unity's immediate-mode GUI, where the player moves items between
 * a 24-slot backpack grid, a raw-material slot, a fuel slot and a product slot, then feeds fuel to
 * keep a temperature inside a per-material window until the item is done. OnGUI draws the bars and
 * slots on every GUI call and sends clicks to rugzakKnop, brandstofKnop, grondstofKnop,
 * productKnop and gebruikBranstof. All of these share one carried "hand" item made of
 * tijdelijkItem, dragAantal and dragItem. Update cools the fire, advances the cooked and burnt
 * progress, and then either turns the raw material into a product or discards it. Activeer must
 * run first because it loads inventoryList and aantalInventoryList from InventoryScript, and
 * closing hands them back through SetGeneralInventory before the menu toggles.
 */
using UnityEngine;

[System.Serializable]
public class SmeltOvenScript : MonoBehaviour
{
    /// <summary>
    /// Frame texture drawn over the bars; its width and height size the label that shows it.
    /// </summary>
    public Texture2D achtergrond;
    public InventoryScript InventoryScript;
    /// <summary>
    /// Item id per backpack slot, indices 0–23, where id 0 marks an empty slot that Toevoegen and
    /// ItemAanwezig(0) search for.
    /// </summary>
    public int[] inventoryList;
    /// <summary>
    /// Stack count per backpack slot, parallel to inventoryList; the grid only shows a count label
    /// when it is above zero.
    /// </summary>
    public int[] aantalInventoryList;
    /// <summary>
    /// Indexed by item id and replaced in Start by the list from ItemScript, so the same id gives
    /// the same texture everywhere.
    /// </summary>
    public Texture2D[] itemImageList;
    /// <summary>
    /// Gates all drawing in OnGUI; Activeer sets it and the two close buttons clear it.
    /// </summary>
    public bool actief;
    public saveinv saveInv;
    public EscapeMenuScript EscapeMenuScript;
    public ItemScript ItemScript;

    public GUISkin rugzakOpmaak;
    public GUISkin dunneRandenGUI;
    public Texture2D vraagteken;
    public Texture2D rugzakicoon;

    public Texture2D rodebalk;
    public Texture2D groenebalk;
    public Texture2D oranjebalk;
    public Texture2D blauwebalk;

    public Texture2D grijzebalk;

    public Texture2D scheidingsbalkje;

    public Texture2D legeRots;
    public Texture2D legeBrandstof;

    /// <summary>
    /// 1, 2 or 3 picks the blue, orange or red heat fill, and 0 draws no fill and hides the
    /// temperature markers; Update sets it while smelting.
    /// </summary>
    private int warmteniveau;
    /// <summary>
    /// Each bar value holds 270 minus a 0–150 quantity and OnGUI draws its fill 278 minus this
    /// wide, so 270 gives an 8 px stub and 120 (quantity 150) gives 158 px, the full width of the
    /// grey background.
    /// </summary>
    private int warmtebalkwaarde = 270;
    private int klaarbalkwaarde = 270;
    private int foutenbalkwaarde = 270;
    /// <summary>
    /// Pixel offsets left of screen centre for the min and max temperature markers; Startsmelten
    /// sets them and they are zero while idle.
    /// </summary>
    private int balkjelaag;
    private int balkjehoog;

    /// <summary>
    /// True from Startsmelten until the material finishes, burns or the close is confirmed; while
    /// it is set, backpack clicks are ignored and the close button asks for confirmation.
    /// </summary>
    private bool smelten;
    private bool bevestigingsvraag;

    /// <summary>
    /// Temperature window for the current raw material, set in Startsmelten.
    /// </summary>
    private int maxtemp;
    private int mintemp;
    /// <summary>
    /// Stays within 0–150 through the buttons: each fuel unit adds 50 and Update removes 10 per
    /// second.
    /// </summary>
    private float temperatuur;
    /// <summary>
    /// Cooked and burnt progress; either one reaching 150 ends the smelt.
    /// </summary>
    private float gekookt;
    private float verbrand;
    /// <summary>
    /// Progress units per second for the two values above, chosen per material in Startsmelten.
    /// </summary>
    private int verbrandTempo;
    private int gekooktTempo;

    /// <summary>
    /// dragItem is the cursor texture, tijdelijkItem the carried item id and dragAantal its count;
    /// tijdelijkGetal and tijdelijkAantal are scratch values for swaps.
    /// </summary>
    private Texture2D dragItem;
    private int tijdelijkItem;
    private int tijdelijkGetal;
    private int dragAantal;
    private int tijdelijkAantal;

    /// <summary>
    /// Fuel type consumed most recently; Update reads it to choose the product.
    /// </summary>
    private int gebruiktBrandstofType;

    private GUIStyle rugzakknopstijl;

    /// <summary>
    /// Item ids that grondstofKnop accepts into the raw-material slot.
    /// </summary>
    public int[] smelitems;
    /// <summary>
    /// Item ids held in the raw-material and product slots, 0 when a slot is empty.
    /// </summary>
    public int grondstof;
    public int product;
    /// <summary>
    /// The fuel slot holds one fuel type with up to 99 units, and the type resets to 0 whenever the
    /// count reaches zero.
    /// </summary>
    public int brandstofType;
    public int aantalBrandstof;

    private bool helpweergeven;
    private GUIStyle gebruikStyle;

    public void OnGUI()
    {
        // IMGUI calls OnGUI several times per frame, for layout and for each input event, so every
        // draw and button check below repeats per call and a button returns true only on the event
        // that clicked it.
        GUI.skin = rugzakOpmaak;

        if (actief && !EscapeMenuScript.menu)
        {
            // Grey backgrounds for the heat, cooked and burnt bars, placed 53 and 105 px below the
            // first.
            GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 158, 20), grijzebalk);
            GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105 + 53, 158, 18), grijzebalk);
            GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105 + 105, 158, 18), grijzebalk);

            // The heat fill is 278 - warmtebalkwaarde = 8 + temperature wide, so at temperature 70
            // it is 78 px and ends 172 px left of centre.
            if (warmteniveau == 1) GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18), blauwebalk);
            if (warmteniveau == 2) GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18), oranjebalk);
            if (warmteniveau == 3) GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105, 278 - warmtebalkwaarde, 18), rodebalk);

            GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105 + 53, 278 - klaarbalkwaarde, 18), groenebalk);

            GUI.DrawTexture(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 105 + 105, 278 - foutenbalkwaarde, 18), rodebalk);

            if (warmteniveau > 0)
            {
                // Markers sit at centre minus balkjelaag and balkjehoog, which for material 11 is
                // 175 and 120 px; these line up with the heat fill's right edge at temperature 70
                // and 125, so the fill crossing a marker shows the window boundary being crossed.
                GUI.DrawTexture(new Rect(Screen.width / 2 - balkjelaag, Screen.height / 2 - 104, 4, 21), scheidingsbalkje);
                GUI.DrawTexture(new Rect(Screen.width / 2 - balkjehoog, Screen.height / 2 - 104, 4, 21), scheidingsbalkje);
            }

            // Drawn after the bars so the frame texture is layered above them.
            GUI.Label(new Rect(Screen.width / 2 - 282, Screen.height / 2 - 150 + 5, achtergrond.width, achtergrond.height), achtergrond);

            // The event is read once so each slot click can pass e.button (0 left, 1 right) to the
            // handlers.
            Event e = Event.current;
            //Rugzak/Sluitknop
            if (GUI.Button(new Rect(Screen.width / 2 + 2 - 60, Screen.height / 2 + 5 - 138, 104, 50), rugzakicoon))
            {
                // Shows the backpack grid again and leaves any confirmation prompt.
                helpweergeven = false;
                bevestigingsvraag = false;
            }
            //VraagtekenKnop
            if (GUI.Button(new Rect(Screen.width / 2 - 2 + 52, Screen.height / 2 + 5 - 138, 104, 50), vraagteken))
            {
                helpweergeven = true;
                bevestigingsvraag = false;
                // Empties the hand into the backpack before the grid is hidden, because the help
                // view offers no slots to drop into.
                PlaatsHandItemTerug();
            }
            //Sluit
            if (GUI.Button(new Rect(Screen.width / 2 + 56 + 102, Screen.height / 2 + 5 - 138, 104, 50), "Sluiten"))
            {
                // Closing while idle returns the hand item, hands the arrays back to
                // InventoryScript and toggles its menu; while smelting it only raises the
                // confirmation prompt.
                if (!smelten)
                {
                    actief = false;
                    PlaatsHandItemTerug();
                    InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
                    InventoryScript.OpenOfSluitMenu();
                }
                else
                {
                    bevestigingsvraag = true;
                }
            }

            GUI.skin = dunneRandenGUI;

            // While smelting, the slots use the darker style and their clicks are ignored below,
            // so the backpack cannot change mid-smelt.
            if (!smelten) rugzakknopstijl = dunneRandenGUI.button;
            else rugzakknopstijl = dunneRandenGUI.FindStyle("duistere knop");

            // Exactly one of the grid, the help text or the confirmation fills the panel, and
            // bevestigingsvraag takes precedence over help.
            if (!helpweergeven && !bevestigingsvraag)
            {
                //%%%%%%%%%%%%%%%%%%%%% RUGZAKKEN %%%%%%%%%%%%%%%%%%%%%

                //Vakje 01
                if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[0]], rugzakknopstijl))
                {
                    // Slots are 50 px on a 54 px step, six per row across four rows, giving
                    // indices 0–23 in reading order.
                    if (!smelten) rugzakKnop(0, e.button);
                }
                // The count sits in the slot's lower-right corner and is drawn only for counts
                // above zero, so items with count 0 show no number.
                if (aantalInventoryList[0] > 0) GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[0], "stacklabel");
                //Vakje 02
                if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[1]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(1, e.button);
                }
                if (aantalInventoryList[1] > 0) GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[1], "stacklabel");
                //Vakje 03
                if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[2]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(2, e.button);
                }
                if (aantalInventoryList[2] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[2], "stacklabel");
                //Vakje 04
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[3]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(3, e.button);
                }
                if (aantalInventoryList[3] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[3], "stacklabel");
                //Vakje 05
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[4]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(4, e.button);
                }
                if (aantalInventoryList[4] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[4], "stacklabel");
                //Vakje 06
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54, Screen.height / 2 - 83 + 4, 50, 50), itemImageList[inventoryList[5]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(5, e.button);
                }
                if (aantalInventoryList[5] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54 + 32, Screen.height / 2 - 83 + 4 + 33, 13, 15), "" + aantalInventoryList[5], "stacklabel");
                //Vakje 07
                if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[6]], rugzakknopstijl))
                {
                    // The second row starts at height/2 - 25, 54 px below the first, and later
                    // rows keep the same step.
                    if (!smelten) rugzakKnop(6, e.button);
                }
                if (aantalInventoryList[6] > 0) GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[6], "stacklabel");
                //Vakje 08
                if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[7]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(7, e.button);
                }
                if (aantalInventoryList[7] > 0) GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[7], "stacklabel");
                //Vakje 09
                if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[8]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(8, e.button);
                }
                if (aantalInventoryList[8] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[8], "stacklabel");
                //Vakje 10
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[9]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(9, e.button);
                }
                if (aantalInventoryList[9] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[9], "stacklabel");
                //Vakje 11
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[10]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(10, e.button);
                }
                if (aantalInventoryList[10] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[10], "stacklabel");
                //Vakje 12
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54, Screen.height / 2 - 25, 50, 50), itemImageList[inventoryList[11]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(11, e.button);
                }
                if (aantalInventoryList[11] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54 + 32, Screen.height / 2 - 25 + 33, 13, 15), "" + aantalInventoryList[11], "stacklabel");
                //Vakje 13
                if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[12]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(12, e.button);
                }
                if (aantalInventoryList[12] > 0) GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[12], "stacklabel");
                //Vakje 14
                if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[13]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(13, e.button);
                }
                if (aantalInventoryList[13] > 0) GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[13], "stacklabel");
                //Vakje 15
                if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[14]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(14, e.button);
                }
                if (aantalInventoryList[14] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[14], "stacklabel");
                //Vakje 16
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[15]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(15, e.button);
                }
                // Uses != 0 where the other slots use > 0; the two differ only for negative
                // counts.
                if (aantalInventoryList[15] != 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[15], "stacklabel");
                //Vakje 17
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[16]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(16, e.button);
                }
                if (aantalInventoryList[16] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[16], "stacklabel");
                //Vakje 18
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54, Screen.height / 2 - 20 + 49, 50, 50), itemImageList[inventoryList[17]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(17, e.button);
                }
                if (aantalInventoryList[17] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54 + 32, Screen.height / 2 - 20 + 49 + 33, 13, 15), "" + aantalInventoryList[17], "stacklabel");
                //Vakje 19
                if (GUI.Button(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[18]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(18, e.button);
                }
                if (aantalInventoryList[18] > 0) GUI.Label(new Rect(Screen.width / 2 - 58 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[18], "stacklabel");
                //Vakje 20
                if (GUI.Button(new Rect(Screen.width / 2 - 4, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[19]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(19, e.button);
                }
                if (aantalInventoryList[19] > 0) GUI.Label(new Rect(Screen.width / 2 - 4 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[19], "stacklabel");
                //Vakje 21
                if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[20]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(20, e.button);
                }
                if (aantalInventoryList[20] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[20], "stacklabel");
                //Vakje 22
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[21]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(21, e.button);
                }
                if (aantalInventoryList[21] != 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[21], "stacklabel");
                //Vakje 23
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[22]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(22, e.button);
                }
                if (aantalInventoryList[22] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[22], "stacklabel");
                //Vakje 24
                if (GUI.Button(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54, Screen.height / 2 - 20 + 103, 50, 50), itemImageList[inventoryList[23]], rugzakknopstijl))
                {
                    if (!smelten) rugzakKnop(23, e.button);
                }
                if (aantalInventoryList[23] > 0) GUI.Label(new Rect(Screen.width / 2 + 50 + 54 + 54 + 54 + 32, Screen.height / 2 - 20 + 103 + 33, 13, 15), "" + aantalInventoryList[23], "stacklabel");

                //%%%%%%%%%%%%%%%%%%%%% RUGZAKKEN %%%%%%%%%%%%%%%%%%%%%
            }
            else if (helpweergeven && !bevestigingsvraag)
            {
                string help = "smelten\n" +
                              "Verzameld voedsel kun je hier smelten.\n" +
                              "Je hebt ook stokken nodig. Gebruik\n" +
                              "hiervoor je bijl (RMK) op gehakt hout.\n" +
                              "Plaats je voedsel en stokken op hun plaats.\n" +
                              "Klik nu op \"gebruik\" om te beginnen.\n" +
                              "Je kunt niet stoppen tijdens het smelten.\n" +
                              "Houd het vuur warm genoeg met stokken.\n" +
                              "Als je het vuur te warm laat worden zal\n" +
                              "je voedsel verbranden.";

                // The help box takes the grid's place at the same position and size as the
                // confirmation box.
                GUI.Box(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 79, 320, 212), help, "lichte box");
            }
            else if (bevestigingsvraag)
            {
                string bevestiging = "\nHet voedsel dat je op dit moment\n" +
                                     "aan het smelten bent, zal verloren gaan.\n" +
                                     "Weet je zeker dat je dit menu wilt sluiten?";

                GUI.Box(new Rect(Screen.width / 2 - 58, Screen.height / 2 - 79, 320, 212), bevestiging, "lichte box");

                if (GUI.Button(new Rect(Screen.width / 2 + 27, Screen.height / 2 + 5 + 30, 150, 50), "Toch Sluiten"))
                {
                    // A confirmed close discards the raw material and all progress, resets the
                    // bars, markers, temperature and level, returns the hand, hands the arrays
                    // back and saves; the product and fuel slots are left as they are.
                    actief = false;
                    smelten = false;
                    grondstof = 0;
                    verbrand = 0;
                    gekookt = 0;
                    balkjehoog = 0;
                    balkjelaag = 0;
                    temperatuur = 0;
                    warmteniveau = 2;
                    warmtebalkwaarde = 270;
                    klaarbalkwaarde = 270;
                    foutenbalkwaarde = 270;

                    bevestigingsvraag = false;
                    helpweergeven = false;

                    PlaatsHandItemTerug();
                    InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
                    InventoryScript.OpenOfSluitMenu();
                    saveInv.opslaan();
                }
            }

            //%%%%%%%%%%%%%%%%%%%%% SMELTVAKJES %%%%%%%%%%%%%%%%%%%%%

            //Vakje voedsel
            if (GUI.Button(new Rect(Screen.width / 2 - 243, Screen.height / 2 + 5 + 24, 50, 50), getKnopTexture(itemImageList[grondstof], legeRots)))
            {
                // The raw-material slot shows legeRots when the id has no image.
                grondstofKnop();
            }
            //Vakje uit te smelten
            if (GUI.Button(new Rect(Screen.width / 2 - 243 + 104, Screen.height / 2 + 5 + 24, 50, 50), itemImageList[product]))
            {
                productKnop();
            }
            //Vakje brandstof
            if (GUI.Button(new Rect(Screen.width / 2 - 243, Screen.height / 2 + 5 + 24 + 54, 50, 50), getKnopTexture(itemImageList[brandstofType], legeBrandstof)))
            {
                // The fuel slot gets the mouse button so left and right clicks act differently.
                brandstofKnop(e.button);
            }
            if (aantalBrandstof != 0) GUI.Label(new Rect(Screen.width / 2 - 243 + 32, Screen.height / 2 + 5 + 24 + 54 + 33, 13, 15), "" + aantalBrandstof, "stacklabel");

            string gebruikTeksten = null;

            // The label depends on state: Start when idle, Gebruik while smelting with fuel left,
            // and Stop while smelting without fuel; every label runs the same handler, which does
            // nothing without a fuel type.
            if (smelten)
            {
                if (aantalBrandstof > 0)
                {
                    gebruikTeksten = "Gebruik";
                }
                else
                {
                    gebruikTeksten = "Stop";
                    gebruikStyle = gebruikTeksten;
                }
            }
            else
            {
                gebruikTeksten = "Start";
            }

            //Knop gebruik brandstof
            if (GUI.Button(new Rect(Screen.width / 2 - 60 - 129, Screen.height / 2 + 5 + 24 + 54, 100, 50), gebruikTeksten))
            {
                // The hand is emptied first, so pressing the button also drops any carried item
                // into the backpack.
                PlaatsHandItemTerug();
                gebruikBranstof();
            }

            //%%%%%%%%%%%%%%%%%%%%% SMELTVAKJES %%%%%%%%%%%%%%%%%%%%%

            GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 50, 50), dragItem);
            // The carried item and its count follow the cursor; Input.mousePosition counts y from
            // the bottom while GUI counts from the top, hence Screen.height minus y.
            if (dragAantal > 0) GUI.Label(new Rect(Input.mousePosition.x + 32, Screen.height - Input.mousePosition.y + 33, 20, 15), "" + dragAantal, "stacklabel");
        }
    }

    /// <summary>
    /// Handles a click on backpack slot knopnummer (0–23) with mouse button muisknop; OnGUI only
    /// calls it while not smelting.
    /// </summary>
    public void rugzakKnop(int knopnummer, int muisknop)
    {
        // Klik Linkermuisknop
        if (muisknop == 0)
        {
            // Shift plus left click moves fuel between this slot and the fuel slot one unit at a
            // time. It acts only when the slot is empty or holds item 6 or 20, the only ids the
            // fuel slot takes, and it changes ids but never the slot's count.
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                if (inventoryList[knopnummer] == 0 || inventoryList[knopnummer] == 6 || inventoryList[knopnummer] == 20)
                {
                    // With the fuel slot empty, the slot's fuel moves in as a single unit.
                    if (brandstofType == 0 && inventoryList[knopnummer] != 0)
                    {
                        brandstofType = inventoryList[knopnummer];
                        aantalBrandstof = 1;
                        inventoryList[knopnummer] = 0;
                    }
                    else if (brandstofType == inventoryList[knopnummer])
                    {
                        // With the same type in both, one unit is added up to 99; at 99 nothing
                        // moves.
                        if (aantalBrandstof < 99)
                        {
                            aantalBrandstof++;
                            inventoryList[knopnummer] = 0;
                        }
                    }
                    else if (inventoryList[knopnummer] == 0)
                    {
                        // With the backpack slot empty, one unit comes back out, and the fuel type
                        // clears when the last unit leaves.
                        if (aantalBrandstof != 0)
                        {
                            inventoryList[knopnummer] = brandstofType;
                            aantalBrandstof--;

                            if (aantalBrandstof == 0) brandstofType = 0;
                        }
                    }
                    else if (aantalBrandstof == 1)
                    {
                        // With a different fuel type and only one unit in the fuel slot, the two
                        // ids swap; with more units nothing happens.
                        tijdelijkGetal = brandstofType;
                        brandstofType = inventoryList[knopnummer];
                        inventoryList[knopnummer] = tijdelijkGetal;
                    }
                }
            }
            else
            {
                // A plain left click merges the hand into a matching stack if the item stacks, and
                // otherwise swaps the hand and the slot.
                bool stack = false;
                //Version Stacking
                if (ItemScript.stackItemList[inventoryList[knopnummer]])
                {
                    if (inventoryList[knopnummer] == tijdelijkItem)
                    {
                        stack = true;
                        // This is the room left in the stack. With max 20, a slot holding 15 and 8
                        // in hand, the room is 5, so the slot becomes 20 and 3 stay in hand.
                        int maxstackpossible = ItemScript.maxStackList[inventoryList[knopnummer]] - aantalInventoryList[knopnummer];
                        if (dragAantal < maxstackpossible)
                        {
                            aantalInventoryList[knopnummer] += dragAantal;
                            dragAantal = 0;
                        }
                        else
                        {
                            aantalInventoryList[knopnummer] += maxstackpossible;
                            dragAantal -= maxstackpossible;
                        }
                        //Zo handelen totdat dit zero is
                        if (dragAantal == 0)
                        {
                            // The hand is fully merged, so it is emptied and the cursor image
                            // reset.
                            tijdelijkItem = 0;
                            dragItem = itemImageList[tijdelijkItem];
                        }
                    }
                }
                if (!stack)
                {
                    // Swaps id and count between hand and slot, so an empty hand picks the slot up
                    // and an empty slot takes the hand.
                    tijdelijkGetal = tijdelijkItem;
                    tijdelijkItem = inventoryList[knopnummer];
                    inventoryList[knopnummer] = tijdelijkGetal;
                    dragItem = itemImageList[tijdelijkItem];

                    tijdelijkAantal = dragAantal;
                    dragAantal = aantalInventoryList[knopnummer];
                    aantalInventoryList[knopnummer] = tijdelijkAantal;
                }
            }
        }
        else if (muisknop == 1) //Version Stacking
        {
            // A right click drops a single unit from the hand, either into an empty slot or onto a
            // matching slot whose count is below its maximum.
            if (inventoryList[knopnummer] == 0 && dragAantal > 0)
            {
                dragAantal--;
                inventoryList[knopnummer] = tijdelijkItem;
                aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + 1;
                // The hand becomes empty when its last unit is placed.
                if (dragAantal == 0) tijdelijkItem = 0;
                dragItem = itemImageList[tijdelijkItem];
            }
            else if (inventoryList[knopnummer] == tijdelijkItem && dragAantal > 0 && aantalInventoryList[knopnummer] < ItemScript.maxStackList[inventoryList[knopnummer]])
            {
                dragAantal--;
                aantalInventoryList[knopnummer] = aantalInventoryList[knopnummer] + 1;
                if (dragAantal == 0) tijdelijkItem = 0;
                dragItem = itemImageList[tijdelijkItem];
            }
        }
    }

    /// <summary>
    /// Handles a click on the fuel slot: shift sends fuel to the backpack, a left click exchanges
    /// with the hand, and a right click puts the hand into the slot.
    /// </summary>
    public void brandstofKnop(int muisknop)
    {
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
        {
            // Needs an empty backpack slot and at least one unit; Toevoegen gets the fuel id with
            // a count of 0, and aantalBrandstof drops by one either way.
            if (ItemAanwezig(0) != -1 && aantalBrandstof > 0)
            {
                Toevoegen(brandstofType, 0);
                aantalBrandstof--;
                if (aantalBrandstof == 0) brandstofType = 0;
            }
        }
        else
        {
            // Klik Linkermuisknop
            if (muisknop == 0)
            {
                // Mirrors the shift-click in rugzakKnop with the hand in place of a backpack slot:
                // it acts only when the hand is empty or holds 6 or 20, and it leaves dragAantal
                // unchanged.
                if (tijdelijkItem == 0 || tijdelijkItem == 6 || tijdelijkItem == 20)
                {
                    if (brandstofType == 0 && tijdelijkItem != 0)
                    {
                        brandstofType = tijdelijkItem;
                        aantalBrandstof = 1;
                        tijdelijkItem = 0;
                        dragItem = itemImageList[tijdelijkItem];
                    }
                    else if (brandstofType == tijdelijkItem)
                    {
                        if (aantalBrandstof < 99)
                        {
                            aantalBrandstof++;
                            tijdelijkItem = 0;
                            dragItem = itemImageList[tijdelijkItem];
                        }
                    }
                    else if (tijdelijkItem == 0)
                    {
                        if (aantalBrandstof != 0)
                        {
                            tijdelijkItem = brandstofType;
                            dragItem = itemImageList[tijdelijkItem];
                            aantalBrandstof--;

                            if (aantalBrandstof == 0) brandstofType = 0;
                        }
                    }
                    else if (aantalBrandstof == 1)
                    {
                        tijdelijkGetal = brandstofType;
                        brandstofType = tijdelijkItem;
                        tijdelijkItem = tijdelijkGetal;
                        dragItem = itemImageList[tijdelijkItem];
                    }
                }
            }
            else if (muisknop == 1)    //Druk op rechtermuisknop
            {
                // A right click with fuel in hand adds one unit to the fuel slot and clears the
                // whole hand, setting dragAantal to 0 whatever count it carried.
                if (tijdelijkItem == 6 || tijdelijkItem == 20)
                {
                    if (brandstofType == 0)
                    {
                        brandstofType = tijdelijkItem;
                        aantalBrandstof++;
                        tijdelijkItem = 0;
                        dragAantal = 0;
                        dragItem = itemImageList[tijdelijkItem];
                    }
                    else if (brandstofType == tijdelijkItem && aantalBrandstof < 99)
                    {
                        dragAantal = 0;
                        tijdelijkItem = 0;
                        aantalBrandstof++;
                        dragItem = itemImageList[tijdelijkItem];
                    }
                }
            }
        }
    }

    //Het door de speler te smelten voedsel laden
    public void grondstofKnop()
    {
        // The raw-material slot is locked during a smelt, and the held id must be in smelitems;
        // the loop ends early by pushing i past the end.
        if (!smelten)
        {
            bool aanwezig = false;
            for (int i = 0; i < smelitems.Length; i++)
            {
                if (tijdelijkItem == smelitems[i])
                {
                    aanwezig = true;
                    i = smelitems.Length;
                }
            }

            if (aanwezig)
            {
                // Swaps ids only: the raw-material slot keeps no count and dragAantal is left as
                // it was.
                tijdelijkGetal = tijdelijkItem;
                tijdelijkItem = grondstof;
                grondstof = tijdelijkGetal;
                dragItem = itemImageList[tijdelijkItem];

                tijdelijkAantal = dragAantal;
                // A smelt starts at once only when the swap hands back an earlier raw material
                // while the fire still has heat; otherwise gebruikBranstof starts it.
                if (tijdelijkItem != 0 && temperatuur > 0) Startsmelten();
            }
        }
    }

    //Het smelt resultaat
    public void productKnop()
    {
        // The product can only be taken into an empty hand, and dragAantal is not changed.
        if (tijdelijkItem == 0)
        {
            tijdelijkItem = product;
            product = 0;
            dragItem = itemImageList[tijdelijkItem];
        }
    }

    /// <summary>
    /// Sets the temperature window and rates for the raw material. Only ids 11 and 13 get values
    /// here, and any other id keeps the previous ones, which are zero before the first smelt.
    /// </summary>
    public void Startsmelten()
    {
        smelten = true;

        if (grondstof == 11)
        {
            // Material 11 cooks at 6 per second inside its window, so reaching 150 takes 25 s; at
            // 125 or above it also burns at 35 per second, which reaches 150 in about 4.3 s.
            maxtemp = 125; mintemp = 70; gekooktTempo = 6; verbrandTempo = 35;
        }
        if (grondstof == 13)
        {
            maxtemp = 105; mintemp = 45; gekooktTempo = 12; verbrandTempo = 50;
        }

        // These are marker offsets from centre: 245 - 125 = 120 and 245 - 70 = 175 for material
        // 11, matching the heat fill edge drawn in OnGUI.
        balkjehoog = 245 - maxtemp;
        balkjelaag = 245 - mintemp;
    }

    /// <summary>
    /// Uses one fuel unit. When idle with a raw material and an empty product slot, it starts the
    /// smelt but only burns fuel and adds 50 if the fire is cold. While smelting, each press adds
    /// 50, capped at 150.
    /// </summary>
    public void gebruikBranstof()
    {
        if (brandstofType != 0)
        {
            bool verbruik = false;
            if (smelten == false && grondstof != 0 && product == 0)
            {
                Startsmelten();
                // If the fire still holds heat, the smelt starts without using any fuel.
                if (temperatuur == 0)
                {
                    verbruik = true;
                    temperatuur += 50;
                }

            }
            else if (smelten == true)
            {
                // For example, a press at 120 gives 150, not 170.
                temperatuur += 50;
                if (temperatuur > 150) temperatuur = 150;
                verbruik = true;
            }
            if (verbruik)
            {
                // Recorded before the count drops, so the product reflects this fuel even when the
                // last unit goes and brandstofType resets.
                gebruiktBrandstofType = brandstofType;
                aantalBrandstof--;
                if (aantalBrandstof == 0) brandstofType = 0;
            }
        }
    }

    /// <summary>
    /// Runs every frame; both the cooling and the smelt progress pause while EscapeMenuScript.menu
    /// is set.
    /// </summary>
    public void Update()
    {
        //Risico's kookproces
        if (temperatuur > 0 && !EscapeMenuScript.menu)
        {
            // Cooling uses Time.deltaTime, so it runs at 10 per second at any frame rate and a
            // full 150 falls to 0 in 15 s.
            temperatuur -= 10 * Time.deltaTime;
            warmtebalkwaarde = (int)(270 - temperatuur);
        }
        // Clamped after the subtraction so a large deltaTime cannot leave a negative temperature.
        if (temperatuur < 0) temperatuur = 0;

        //Verloop van smeltproces
        if (smelten == true && !EscapeMenuScript.menu)
        {
            // Below the window the level turns blue and cooking reverses at a quarter rate, which
            // is 1.5 per second for material 11, and never drops below 0.
            if (temperatuur < mintemp)
            {
                warmteniveau = 1;
                if (gekookt > 0) gekookt -= 0.25f * gekooktTempo * Time.deltaTime;
            }
            if (gekookt < 0) gekookt = 0;

            // Inside the window cooking runs at full rate, and the level is orange only up to
            // maxtemp.
            if (temperatuur >= mintemp)
            {
                gekookt += gekooktTempo * Time.deltaTime;
                if (temperatuur < maxtemp) warmteniveau = 2;
            }
            // At or above maxtemp this block runs in addition to the one above, so material 11
            // cooks at 6 + 3 = 9 per second while burning at 35.
            if (temperatuur >= maxtemp)
            {
                verbrand += verbrandTempo * Time.deltaTime;
                gekookt += 0.5f * gekooktTempo * Time.deltaTime;
                warmteniveau = 3;
            }

            // The burnt check comes first, so if both values reach 150 in the same frame this
            // reset zeroes gekookt and no product is made; the raw material is lost and the
            // temperature is kept.
            if (verbrand >= 150)
            {
                smelten = false;
                grondstof = 0;
                verbrand = 0;
                gekookt = 0;
                balkjehoog = 0;
                balkjelaag = 0;
                warmteniveau = 2;
            }
            if (gekookt >= 150)
            {
                // The product is the raw id plus one unless the last fuel sets it: 11 with fuel 20
                // gives 15, and the other two cases give the same ids as the default.
                product = grondstof + 1;
                if (grondstof == 11 && gebruiktBrandstofType == 6) product = 12;
                if (grondstof == 11 && gebruiktBrandstofType == 20) product = 15;
                if (grondstof == 13 && gebruiktBrandstofType == 6) product = 14;
                smelten = false;
                grondstof = 0;
                verbrand = 0;
                gekookt = 0;
                balkjehoog = 0;
                balkjelaag = 0;
                warmteniveau = 2;
            }

            // Bar values refresh on every smelting frame after the resets, so finished bars drop
            // back to their 8 px stub.
            foutenbalkwaarde = (int)(270 - verbrand);
            klaarbalkwaarde = (int)(270 - gekookt);
        }

        //Escapetoets gedrukt
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape pushes the arrays to InventoryScript and saves; during a smelt, grondstof is
            // read before and written back after, so those calls leave the raw-material slot as it
            // was.
            if (smelten)
            {
                int behoud = grondstof;
                InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
                saveInv.opslaan();
                grondstof = behoud;
            }
            else
            {
                InventoryScript.SetGeneralInventory(inventoryList, aantalInventoryList);
                saveInv.opslaan();
            }
        }

        // Q only opens the window, because Activeer skips an already active one, but it saves
        // either way.
        if (Input.GetKeyDown("q"))
        {
            Activeer();
        }
    }

    /// <summary>
    /// Shares the image list from ItemScript so item ids index the same textures here and there.
    /// </summary>
    public void Start()
    {
        //de item foto array overnemen van het item script
        itemImageList = ItemScript.itemImageList;
    }


    /// <summary>
    /// Opens the window by loading the backpack from InventoryScript and toggling its menu; the
    /// save runs whether or not the window was already open.
    /// </summary>
    public void Activeer()
    {
        if (actief == false) // Menu inschakelen
        {
            actief = true; // Menu actief
            inventoryList = InventoryScript.GetGeneralInventory();
            aantalInventoryList = InventoryScript.aantalGeneralInventoryList;
            InventoryScript.OpenOfSluitMenu();
        }

        saveInv.opslaan();
    }

    //Voorwerp aan de muis terug plaatsen
    public void PlaatsHandItemTerug()
    {
        // Returns the carried item to the backpack through Toevoegen and empties the hand; if
        // Toevoegen finds no place, the hand is still cleared.
        Toevoegen(tijdelijkItem, dragAantal);
        tijdelijkItem = 0;
        dragAantal = 0;
        dragItem = itemImageList[tijdelijkItem];
    }

    public void Toevoegen(int Voorwerp, int Aantal)
    {
        // Adds Aantal of item Voorwerp to the backpack, but only for ids whose name entry is not
        // empty.
        if (!ItemScript.itemNameList[Voorwerp].Equals(string.Empty))
        {
            bool opgeslagen = false;
            // Stackable items join the first slot already holding that id, with no check against
            // the stack maximum.
            if (ItemScript.stackItemList[Voorwerp])
            {
                int stackPosition = ItemAanwezig(Voorwerp);
                if (stackPosition >= 0)
                {
                    aantalInventoryList[stackPosition] = aantalInventoryList[stackPosition] + Aantal;
                    opgeslagen = true;
                }
            }
            if (!opgeslagen)
            {
                // Otherwise the first slot with id 0 takes the item and count, and the loop stops
                // by setting i to 23; with no free slot nothing is stored.
                int vrijeplek = -1;
                for (int i = 0; i <= 23; i++)
                {
                    if (inventoryList[i] == 0)
                    {
                        vrijeplek = i;
                        i = 23;
                    }
                }
                if (vrijeplek != -1)
                {
                    inventoryList[vrijeplek] = Voorwerp;
                    aantalInventoryList[vrijeplek] = Aantal;
                }
            }
        }
    }

    //Controleren of item al aanwezig is
    public int ItemAanwezig(int Voorwerp)
    {
        // A linear search of the 24 slots that returns the first index holding Voorwerp, or -1;
        // called with 0 it finds the first empty slot.
        int stackPosition = -1;
        for (int i = 0; i <= 23; i++)
        {
            if (inventoryList[i] == Voorwerp)
            {
                stackPosition = i;
                i = 23;
            }
        }
        return stackPosition;
    }

    //(DuistereGUI) donkere textures kiezen als vakje leeg is
    public Texture2D getKnopTexture(Texture2D uitarray, Texture2D legeTexture)
    {
        // A null image means the id has no texture, so the placeholder is shown instead.
        if (uitarray == null)
        {
            return legeTexture;
        }
        else
        {
            return uitarray;
        }
    }
}
