/*
 * Holds the player's health, starting at 6, which toevoegen raises by the given amount.
 */
using System;
using UnityEngine;

[Serializable]
public class GezondheidScript : MonoBehaviour
{
	public int levens = 6;

	public Texture2D heelHart;

	public Texture2D halfHart;

	public Texture2D leegHart;

	public virtual void OnGUI()
	{
	}

	public virtual void toevoegen(int aantal)
	{
		levens += aantal;
	}
}
