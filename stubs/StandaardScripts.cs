// Stand-in voor Unity's standaard first-person scripts MouseLook en FPSInputController (de kopie van het spel heeft
// menuOpen): gewone gedragingen die aan of uit staan, zonder beweging.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
}

public class FPSInputController : MonoBehaviour
{
	public bool menuOpen;
}
