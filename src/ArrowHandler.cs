using UnityEngine;

/// <summary>
/// The mission arrow on the boat. GameController turns it on when play starts and off at a goal.
/// </summary>
public class ArrowHandler : MonoBehaviour
{
}
