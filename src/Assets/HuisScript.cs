/*
 * Tracks which house type is built on a plot and activates that type's objects every frame.
 * Pressing B toggles bouwMode, which shows or hides LegeBouwplaats only while HuisType is 0.
 * NieuwHuis, called from BouwScript, sets the type and hides the empty plot.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class HuisScript : MonoBehaviour
{
	public bool bouwMode;

	public bool vrijgespeeld = true;

	public int HuisType=0;

	public BouwScript BouwScript;
	public GameObject LegeBouwplaats;		// A object used only to be placed in the build plot 

	public GameObject[] SimpelHoutenHuis;
	public GameObject[] BoerenHuis;
	public GameObject[] StenenHuis;

	public virtual void Update (){

		if (Input.GetKeyDown("b")){
				startBouwMode();		
		}

	int i = 0;

		#region Huizen updaten

		// HuisType 1 enables only the first two SimpelHoutenHuis entries, while types 2 and 3
		// enable their whole arrays. Nothing here deactivates objects.
		if (HuisType == 1) 
		{
			for (i=0; i<2; i++) {
				SimpelHoutenHuis[i].SetActive (true);
		}
		}

			if (HuisType == 2) 
		{
				for (i=0; i < BoerenHuis.Length; i++) {
				BoerenHuis[i].SetActive (true);
		}
		}
	if (HuisType == 3) 
		{
				for (i=0; i < StenenHuis.Length; i++) {
				StenenHuis[i].SetActive (true);
		}
		}
	#endregion
	
	}

	public virtual void NieuwHuis (int Type){
		HuisType = Type;
		LegeBouwplaats.SetActive (false);
	}

//build mode for desktop
	public virtual void startBouwMode (){
		if (bouwMode) {
			bouwMode = false;
			if(HuisType == 0) {LegeBouwplaats.SetActive(false);}                   
						}
                else {
			bouwMode = true;
			if(HuisType == 0) {LegeBouwplaats.SetActive(true);}
				}

	}
	public virtual void Main (){
	}

}
