/*
 * On a left click while the cursor is over this collider, calls OnActivate on the BijlScript when
 * Boom is set, and on the SteenScript when Rots is set. Both can fire on the same click.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class ProductColliderScript : MonoBehaviour
{
    public BijlScript BoomScript;
    public SteenScript SteenScript;
    public bool Boom;
    public bool Erts;
    public bool Rots;
    public ProductColliderScript()
    {
        Boom = true;
    }
    public virtual void OnMouseOver()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            if (Boom) BoomScript.OnActivate();
            if (Rots) SteenScript.OnActivate();
        }
    }
    public virtual void Main()
    {
    }
}
