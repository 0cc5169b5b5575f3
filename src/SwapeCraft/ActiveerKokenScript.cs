/*
 * Forwards a right mouse click, made while the cursor is over this object's collider, to the
 * linked KokenScript's Activeer method.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class ActiveerKokenScript : MonoBehaviour
{
    public KokenScript KokenScript;
    public ActiveerKokenScript()
    {
    }
    public virtual void OnMouseOver()
    {
        if (Input.GetKeyDown(KeyCode.Mouse1)) KokenScript.Activeer();
    }
    public virtual void Main()
    {
    }
}
