using UnityEngine ;
using System ;
using UnityScript.Lang ;

[Serializable]
public class ItemScript : MonoBehaviour
{
	/// <summary>
	/// These lists run in parallel and are indexed by item id.
	/// </summary>
	public Texture2D[] itemImageList;				// array of item images
	public string[] itemNameList;					// array of item names
	public bool[] stackItemList;					// array of item boolean wether it stacks or not
	public int[] maxStackList;					// amounts of stack
	public string[] itemUitlegList;					// array of mouse over text


	public virtual void Main (){
	}

}
