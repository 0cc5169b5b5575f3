/*
 * Each frame, lets the player fish with a left click, but only while standing at sea height,
 * looking level or down, holding the active rod and with no inventory menu open or active; the
 * catch goes to the inventory and is announced in chat.
 */
using UnityEngine;

[System.Serializable]
public class HengelScript : MonoBehaviour
{
	public InventoryScript Inventory;

	public GameObject Speler;										// GameObject van speler
	public GameObject Hengel;
	
	public int ZeeHoogte;
	
	public GameObject SpelerCamera;
	public int SpelerHoogte;
	public int CameraRotationX;
	
	public ChatMenuScript ChatMenuScript;
	public ItemScript ItemScript;
	
	// Update is called once per frame
	public void Update ()									// Methode die elke frame opnieuw wordt geladen
	{
		// The height is scaled by ten and truncated, so y 1.27 becomes 12, which must match
		// ZeeHoogte exactly.
		SpelerHoogte = (int) (Speler.transform.position.y*10);
		CameraRotationX = (int) SpelerCamera.transform.eulerAngles.x;
		
		if(Input.GetKeyDown(KeyCode.Mouse0) && SpelerHoogte == ZeeHoogte && !Inventory.menuOpen && !Inventory.actief && Hengel.activeSelf && (CameraRotationX >= 0 && CameraRotationX <= 60) )
		{
			if(Inventory.PlaatsVrij())
        	{
				int kans;
				int item;
				
				// With integer arguments the upper bound is excluded, so kans is 0 or 1: an even
				// chance of item 25 or item 28.
				kans = Random.Range(0,2);
				
				if(kans == 0) { item = 25; }
				else if (kans == 1) { item = 28; }
				else { item = 0; }
				
				Inventory.Toevoegen(item, 0);
				this.ChatMenuScript.voegToe("Je hebt een " + ItemScript.itemNameList[item] + " gevangen.");
			}
			else this.ChatMenuScript.voegToe("Je hebt niet genoeg plaats in je rugzak.");
		}
	}
}
