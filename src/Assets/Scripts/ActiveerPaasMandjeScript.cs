/*
 * A MonoBehaviour component whose constructor and Main both do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ActiveerPaasMandjeScript : MonoBehaviour {

	public ActiveerPaasMandjeScript () {}

	public new void Main () {}
}
