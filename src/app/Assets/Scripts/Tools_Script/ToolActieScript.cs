using UnityEngine;

[System.Serializable]
public class ToolActieScript : MonoBehaviour
{
	public bool actie;
	public bool terug;
	public float hoek;
	public int draaisnelheid;
	
	public ToolActieScript()
	{
		draaisnelheid = 100;
	}

	public void Update ()									// Methode die elke frame opnieuw wordt geladen
	{
		if (actie)								// Actie di aangeroepen wordt bij het activeren van het item
		{
			if(!terug)
			{
				// Swings to -30 degrees at draaisnelheid degrees per second, then back to 0. At
				// 100, each half takes about 0.3 s, and the last frame may overshoot.
				if(hoek > -30)
				{
					transform.Rotate(-Vector3.forward * Time.deltaTime * draaisnelheid);
					hoek -= draaisnelheid * Time.deltaTime;
				}
				else
				{
					terug = true;
				}
			}
			
			if(terug)
			{
				if(hoek < 0)
				{
					transform.Rotate(Vector3.forward * Time.deltaTime * draaisnelheid);
					hoek += draaisnelheid * Time.deltaTime;
				}
				else
				{
					actie = false;
					terug = false;
				}
			}
		}
	}

	public void Actie()
	{		
		actie = true;
	}
}
