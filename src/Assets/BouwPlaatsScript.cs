/*
 * A right-click over this object asks the linked BouwScript to show the menu for Type.
 */
using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class BouwPlaatsScript : MonoBehaviour
{
	public BouwScript BouwScript;
	public int Type = 0;

	public virtual void OnMouseOver (){
		if (Input.GetKeyDown (KeyCode.Mouse1)) {
			BouwScript.DisplayMenu(Type);
		}
	}

	public virtual void Main (){
	}

}
