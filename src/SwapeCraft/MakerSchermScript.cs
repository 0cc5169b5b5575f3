/*
 * Shows a splash image, shrinking it on narrow screens, then loads the next scene after a fixed
 * time: scene index 1 after 7.5 seconds normally, or index 2 after 5 seconds in the web player.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang; [System.Serializable]
public class MakerSchermScript : MonoBehaviour
{
    public float tijd;
    public MakerSchermScript()
    {
    }
    public virtual void Start()
    {
        if (Screen.width < 1119)
        {
            // The height keeps a 2.73 width-to-height ratio, with a 10-pixel margin on each side.
            // At a width of 1000, the inset is 980 by about 346, centred.
            float y = Screen.width / 2.73f;
            base.guiTexture.pixelInset = new Rect(-Screen.width / 2 + 10, -y / 2 + 10, Screen.width - 20, y - 20);
        }
    }
    public virtual void Update()
    {
        tijd += Time.deltaTime;
        if (!Application.isWebPlayer)
        {
            if (!(tijd <= 7.5f)) Application.LoadLevel(1);
        }
        else if (!(tijd <= 5f)) Application.LoadLevel(2);
    }
    public virtual void Main()
    {
    }
}
