// The game's three scenes, built in code from the objects that its scripts look up by name or hold
// in their arrays, with the components they ask for. Art is a placeholder: a sprite's name.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each build method runs inside Engine.Load after the old objects are cleared, and every new
/// GameObject adds itself to Engine.objects, so whatever a build makes becomes the new scene. The
/// order of the pairs in Boot gives Menu, Selection and Track the indices 0, 1 and 2.
/// </summary>
public static class Scenes
{
	/// <summary>Starts the engine on scene 0, as a new run of the game does.</summary>
	public static void Boot () => Engine.Boot (("Menu", Menu), ("Selection", Selection), ("Track", Track));

	static GameObject Make (string name, float x = 0, float z = 0)
	{
		var o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0, z);
		return o;
	}

	/// <summary>
	/// Returns the new component, not its object, so callers that need the object, as the button
	/// and camera lists do, take .gameObject.
	/// </summary>
	static T With<T> (string name) where T : Component, new() => Make (name).AddComponent<T> ();

	static GameObject Sprite (string name, float x = 0, params string[] sprites)
	{
		var o = Make (name, x);
		// With no names given, the collection holds just the object's own name, so sprite id 0
		// shows it; BgMission instead gets Lvl1 to Lvl8, as ids 0 to 7.
		o.AddComponent<tk2dSprite> ().Collection.spriteNames = sprites.Length > 0 ? sprites : new[] { name };
		return o;
	}

	/// <summary>The objects named prefix + from … prefix + to.</summary>
	static GameObject[] Many (string prefix, int from, int to, Func<string, GameObject> make) =>
		Enumerable.Range (from, to - from + 1).Select (i => make (prefix + i)).ToArray ();

	static void Menu ()
	{
		var menu = With<MainMenu> ("MainMenu");
		menu.bgs = new[] { Sprite ("Bg") };
		menu.menuPanel = new[] { "BtnPlay", "BtnFun", "BtnRate" }.Select (n => Sprite (n, 8)).ToArray ();
		menu.quit_Panel = new[] { "Quitpanel", "QuitText", "QuitYes", "QuitNo" }.Select (n => Sprite (n)).ToArray ();
		// The quit panel starts at zero width and height; the tests find it at scale (1, 1, 1)
		// once Escape opens it, and back at (0, 0, 1) after No.
		menu.quit_Panel [0].transform.localScale = new Vector3 (0, 0, 1);
		Make ("Experiment");
		With<LockInApps> ("LockInApps");
		var controller = With<MenuController> ("MenuController");
		controller.menupannel = Make ("MenuPanel");
		controller.levelPanel = Make ("LevelPanel");
		// Starts inactive, so GameObject.Find skips it until it is turned on.
		controller.levelPanel.SetActive (false);
		controller.busselection_panel = Make ("BusPanel");
		// LevelLock2 to LevelLock8: seven objects, with index 0 belonging to level 2.
		controller.levellocked = Many ("LevelLock", 2, 8, n => Make (n));
		controller.bus_Locked = new GameObject[0];
		// Buttons named "1" to "8", which the "click" command finds by name.
		Many ("", 1, 8, n => With<UIButton> (n).gameObject);
	}

	static void Selection ()
	{
		var selection = With<SelectionScene> ("SelectionScene");
		selection.locked = Many ("Lock", 2, 8, n => Make (n));
		selection.loading = Make ("Loading");
		selection.loading.SetActive (false);
		Many ("Level", 1, 8, n => Make (n, 10));
	}

	static void Track ()
	{
		var boat = Make ("MotorBoat");
		boat.AddComponent<Rigidbody> ();
		boat.AddComponent<RCCCarControllerV2> ();
		boat.AddComponent<ArrowHandler> ();
		boat.AddComponent<GameController> ().level_Terrain = Many ("Terrain", 1, 7, n => Make (n));
		With<MeshRenderer> ("PauseBtn");
		With<RCCCarCamera> ("RCCMainCamera");
		With<Camera> ("Camera");
		With<LevelTimer> ("TimerBg");
		foreach (string name in new[] { "MyArrow", "BusSpeed", "tk2dCamera" })
			Make (name);
		Many ("Level", 1, 8, n => Make (n));
		Many ("CameraLevel", 1, 7, n => With<Camera> (n).gameObject);
		Make ("CurrentMission", 15, 38.97f);
		Sprite ("BgMission", 0, Enumerable.Range (1, 8).Select (i => "Lvl" + i).ToArray ());
		foreach (string name in new[] { "PauseDialog", "GameOverDialog", "LevelCompleteDialog", "GameCompleteDialog" })
			Make (name, 10);
		foreach (string name in new[] { "Human Group walk", "walk (1)", "walk", "cargo Truck Animation", "cargo Truck Animation (1)", "cargo Truck Animation (2)", "Human Group walk (2)" })
			With<Animation> (name);
		foreach (var goal in Many ("Collider", 1, 8, n => With<Collider> (n).gameObject))
			goal.tag = "MissionCollider";
		With<Collider> ("RockModel");
		Sprite ("blackBG (3)");
		// Boat0 to Boat20, 21 boats, matching the paths "move" and "move1" to "move20" made below.
		With<Boatmovement> ("Boatmovement").boats = Many ("Boat", 0, 20, n => Make (n));
		for (int i = 0; i <= 20; i++) {
			var path = With<iTweenPath> (i == 0 ? "move" : "move" + i);
			// GetPath matches pathName, not the object's name, so it is set to the same string.
			// Path i runs from x 2i, z 0 to z 10, so Boat3's path lies on x 6.
			path.pathName = path.name;
			path.nodes = new[] { new Vector3 (2 * i, 0, 0), new Vector3 (2 * i, 0, 10) };
		}
	}
}
