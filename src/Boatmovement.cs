/*
 * Starts 21 boats moving when the scene begins, each along its own named path, and sets one
 * background sprite's sorting order to zero first. Update is empty, so every later movement comes
 * from the iTween tweens started here.
 */
using UnityEngine;

public class Boatmovement : MonoBehaviour {

	/// <summary>
	/// Must hold at least 21 entries. Indexes 0 to 20 are all read in Start, and a shorter array
	/// throws IndexOutOfRangeException at the first missing index, after the earlier boats have
	/// already started.
	/// </summary>
	public GameObject[] boats;

	 void Start()
	{
         // GameObject.Find matches this exact name among active objects. If none matches,
         // GetComponent throws before any boat is set moving, so the rest of Start is skipped.
         GameObject.Find("blackBG (3)").GetComponent<tk2dSprite>().SortingOrder = 0;
		// Passing "speed" instead of "time" makes each trip's duration grow with its path length.
		// Linear easing keeps the pace even, and pingPong sends the boat back along the path at
		// each end, with no limit on repeats.
		iTween.MoveTo(boats[0], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move") ,"easetype", iTween.EaseType.linear,"loopstyle", iTween.LoopType.pingPong));
		// The later lines differ only in index and path name. Boat N follows "moveN", and boat 0
		// follows the unnumbered "move".
		iTween.MoveTo(boats[1], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move1") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[2], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move2") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[3], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move3") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[4], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move4") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[5], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move5") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[6], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move6") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[7], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move7") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[8], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move8") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[9], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move9") , "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[10], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move10"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[11], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move11"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[12], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move12"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[13], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move13"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[14], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move14"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[15], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move15"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[16], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move16"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[17], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move17"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[18], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move18"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[19], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move19"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
		iTween.MoveTo(boats[20], iTween.Hash("speed", 2f, "path", iTweenPath.GetPath("move20"), "easetype", iTween.EaseType.linear, "loopstyle", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	 void Update () {
	}
}
