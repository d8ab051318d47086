// Stand-in for Realistic Car Controller: the chase camera's settings and the driving behaviour,
// which here only is turned on and off. No physics.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
	public float height;
	public float distance;
}

public class RCCCarControllerV2 : MonoBehaviour
{
}
