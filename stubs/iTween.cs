// Stand-in for the iTween plug-in and its iTweenPath: only the members the game's scripts call,
// written from their calls. A tween is a behaviour on its object that the frames run in scaled
// time, so it stalls while Time.timeScale is 0. Every easing is linear, a path is followed in
// straight lines, and "islocal" changes nothing, since objects have no parents.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutQuad,
		easeOutElastic,
		easeInBack
	}

	public enum LoopType
	{
		none,
		pingPong
	}

	Hashtable args;
	bool scale;
	float delay, time, elapsed, length;
	Vector3[] points;

	/// <summary>Keys are matched in either case, so "easeType" and "easetype" are one key.</summary>
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, false);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, args, true);

	static void Launch (GameObject target, Hashtable args, bool scale)
	{
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scale = scale;
		tween.delay = Number (args, "delay", 0);
	}

	static float Number (Hashtable args, string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;

	/// <summary>Runs once the delay is over: the way goes from where the object is then.</summary>
	void Begin ()
	{
		Vector3 from = scale ? transform.localScale : transform.position;
		Vector3 to = args ["position"] as Vector3? ?? from;
		to.x = Number (args, "x", to.x);
		to.y = Number (args, "y", to.y);
		points = args ["path"] as Vector3[] ?? new[] { from, to };
		length = points.Skip (1).Select ((p, i) => (p - points [i]).magnitude).Sum ();
		time = Number (args, "time", length / Number (args, "speed", 1));
	}

	Vector3 At (float fraction)
	{
		if (fraction >= 1)
			return points [points.Length - 1];
		float left = fraction * length;
		for (int i = 1; i < points.Length; i++) {
			float part = (points [i] - points [i - 1]).magnitude;
			if (left < part)
				return points [i - 1] + (points [i] - points [i - 1]) * (left / part);
			left -= part;
		}
		return points [points.Length - 1];
	}

	void Update ()
	{
		if ((delay -= Time.deltaTime) > 0)
			return;
		if (points == null)
			Begin ();
		elapsed += Time.deltaTime;
		float fraction = time > 0 ? Math.Min (elapsed / time, 1) : 1;
		if (scale)
			transform.localScale = At (fraction);
		else
			transform.position = At (fraction);
		if (fraction < 1)
			return;
		if (args ["loopstyle"] is LoopType.pingPong) {
			Array.Reverse (points = (Vector3[])points.Clone ());
			elapsed = 0;
			return;
		}
		gameObject.components.Remove (this);
		if (args ["oncomplete"] is string method)
			(args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (method);
	}
}

/// <summary>A named path of points in the scene.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath (string requestedName) =>
		Engine.objects.SelectMany (o => o.components).OfType<iTweenPath> ().First (p => p.pathName == requestedName).nodes;
}
