// Stand-in for NGUI's widgets: the sprite type the menu holds and the button that is being
// clicked.
using UnityEngine;

public class UISprite : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	/// <summary>The button whose click is being handled, null between clicks.</summary>
	public static UIButton current;
}
