/*
 * A right-click while the cursor is over this object's collider calls Activeer on the assigned
 * KastScript.
 */
using UnityEngine;

[System.Serializable]
public class ActiveerKastScript : MonoBehaviour {

	public KastScript KastScript;

	public ActiveerKastScript () {}

	public void OnMouseOver () {
		if (Input.GetKeyDown(KeyCode.Mouse1))
		{	
			KastScript.Activeer ();
		}
	}

	public new void Main () {}
}
