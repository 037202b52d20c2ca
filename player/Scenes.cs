// The scenes, built in code with only the objects that each scene's scripts use, and their
// buttons, each wired to one public method of a script as a Unity Button's On Click is.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Buttons of the loaded scene only, since each scene build clears the list first; Player.Press
	/// and Show list an entry only while its GameObject is activeInHierarchy, so hiding that object
	/// or its parent panel hides the button.
	/// </summary>
	public static readonly List<(string name, GameObject button, Action click)> buttons = new List<(string, GameObject, Action)> ();

	/// <summary>
	/// Only registers builders with Engine; nothing is built until Engine.Load runs one, and every
	/// later load runs the builder again from scratch.
	/// </summary>
	public static void Register ()
	{
		Scene ("MainMenu", () => {
			var menu = Make ("MenuContoller").AddComponent<MenuContoller> ();
			Button ("PVP", menu, "PVPStart");
			Button ("CPU", menu, "CPUStart");
			Button ("Rules", menu, "Rules");
			Button ("Quit", menu, "Quit");
		});
		Scene ("Rules", () => {
			var menu = Make ("MenuContoller").AddComponent<MenuContoller> ();
			Label ("RulesText").text = "(a placeholder for the rules text)";
			Button ("Menu", menu, "Menu");
		});
		Scene ("Stats", () => {
			var stats = Make ("GameController").AddComponent<GameController> ();
			// With a null picker every Text field of the script gets a label at the top level.
			Labels (stats, null);
			// One button per public method that GameController itself declares, named after the
			// method; the DeclaringType filter drops what it inherits from MonoBehaviour and
			// Object.
			foreach (var method in typeof (GameController).GetMethods ().Where (m => m.DeclaringType == typeof (GameController)))
				Button (method.Name, stats, method.Name);
		});
		// The two tables share one layout and differ only in the script; the first argument is the
		// name that Engine.Load and Application.LoadLevel take.
		Table<Player1UnitMove> ("1");
		Table<PlayervsCPU> ("CPU");
		Scene ("Battle", Battle);
	}

	static void Scene (string name, Action build)
	{
		// Every load first empties the button list and makes a camera tagged MainCamera at height
		// 20, the tag Camera.main looks up and the height its rays start from, and only then runs
		// the scene's own build.
		Engine.Register (name, () => {
			buttons.Clear ();
			var camera = Make ("Main Camera");
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3 (0, 20, 0);
			camera.AddComponent<Camera> ();
			build ();
		});
	}

	static void Table<T> (string name) where T : MonoBehaviour, new()
	{
		Scene (name, () => {
			var gc = Make ("GameController");
			gc.AddComponent<ProductsDatabase> ();
			// The ground's top sits at -5 + 1/2 = -4.5; it is solid and has no Rigidbody, so
			// Physics.Step treats it as a floor.
			var ground = Make ("Ground", null, new Vector3 (0, -5, -4));
			ground.tag = "Ground";
			Box (ground, new Vector3 (60, 1, 40), false);
			var table = Make (typeof (T).Name).AddComponent<T> ();
			var change = Make ("PlayerChangeScreen");
			var win = Make ("P1WIN");
			// Labels for the turn-change text go under PlayerChangeScreen and those for the result
			// under P1WIN, so they print only while their panel is active; all others stay at the
			// top level.
			Labels (table, field => field.Name == "ChangePlaterText" || field.Name == "AIBestRoundScore" ? change : field.Name == "WhoWonText" || field.Name.EndsWith ("FinalScore") ? win : null);
			// Each name must be a public field of the table script, since Set looks fields up by
			// exact name.
			Set (table, "DiceGood", Die ());
			Set (table, "GC", gc);
			Set (table, "PlayerChangeScreen", change);
			Set (table, "P1WIN", win);
			// The script gets the button's GameObject, so switching it on or off is what shows or
			// hides Throw in Show and Press.
			Set (table, "ThrowButton", Button ("Throw", table, "P1ATTACKPHASE"));
			Set (table, "EndTurnButton", Button ("EndTurn", table, "ChangePhase"));
			// Parented to the panels, so Continue and Menu can be pressed only while their panel
			// is active.
			Button ("Continue", table, "PlayerChange", change);
			Button ("Menu", table, "MainMenu", win);
			Set (table, "PokerBonus", 40);
			Set (table, "FromHandBonus", 5);
			Set (table, "EndScore", 50);
		});
	}

	// The die prefab: a 1×1×1 box with a trigger on each face that gives that face's value.
	static GameObject Die ()
	{
		// Marked as a prefab before its parts are added; the faces inherit being out of the scene,
		// so only copies made by Instantiate ever run or collide.
		var die = Engine.Prefab (Make ("Dice"));
		die.tag = "PlayerUnit";
		var body = die.AddComponent<Rigidbody> ();
		// AddForce and AddTorque divide by mass, so a force of 1000 changes the velocity by 1.
		body.mass = 1000;
		Box (die, Vector3.one, false);
		var dice = die.AddComponent<Dice> ();
		dice.Rb = body;
		dice.DiceGood = die;
		// Face i is named V(i+1): V1 points down, V6 up, V2 left, V5 right, V3 back, V4 forward,
		// so opposite faces add up to 7. At rest on the ground the die's centre is at -4.0 and its
		// bottom face at -4.5, which lies 0.5 from the ground's centre, under (1 + 0.3) / 2 =
		// 0.65, so only that face overlaps; the side faces lie 1.0 away.
		var faces = new [] { Vector3.down, Vector3.left, Vector3.back, Vector3.forward, Vector3.right, Vector3.up };
		for (int i = 0; i < faces.Length; i++) {
			var face = Make ("V" + (i + 1), die.transform, faces [i] * 0.5f);
			Box (face, new Vector3 (0.3f, 0.3f, 0.3f), true);
			// The type is looked up by name in the Assembly-CSharp assembly; ThisDice is repointed
			// to each copy's own root when the die is instantiated.
			Set (face.AddComponent (Type.GetType ("V" + (i + 1) + ", Assembly-CSharp")), "ThisDice", die);
		}
		return die;
	}

	static void Battle ()
	{
		// Red's line stands 20 units along z from blue; the muzzle is a child 2 units in front of
		// blue, turned half a turn about y.
		var blue = Line ("Blue", 0);
		var red = Line ("Red", 20);
		var muzzle = Make ("Muzzle", blue.transform, new Vector3 (0, 0, 2));
		muzzle.transform.localRotation = Quaternion.Euler (0, 180, 0);
		blue.Muzzle = muzzle.transform;
		// The bullet template stays out of the scene; only its copies carry the Bullet tag into
		// the scene.
		blue.ShotLineInfPrefab = Engine.Prefab (Shot ("Shot", "Bullet"));
		// The forest is a trigger halfway between the lines, so rays and falling bodies pass
		// through it, but shots touching it raise OnTriggerEnter.
		var forest = Make ("Forest", null, new Vector3 (0, 0, 10));
		forest.tag = "Forest";
		Box (forest, new Vector3 (30, 10, 2), true);
		// A live sniper shot already in flight when the scene starts, not a template.
		var sniper = Shot ("SniperShot", "SniperBullet");
		sniper.transform.position = new Vector3 (0, 0, 4);
		sniper.transform.rotation = Quaternion.Euler (0, 180, 0);
		Button ("Fire", blue, "Fire");
	}

	static UnitLineInf Line (string name, float z)
	{
		var line = Make (name, null, new Vector3 (0, 0, z));
		// A solid with no Rigidbody; the label is its child, so destroying the line removes the
		// label with it.
		Box (line, new Vector3 (16, 6, 2), false);
		var unit = line.AddComponent<UnitLineInf> ();
		unit.Manpower = 40;
		unit.Shot = 3;
		unit.ManpowerText = Label (name + "ManpowerText", line.transform);
		return unit;
	}

	// A shot flies without gravity, one unit a step, less than a line's depth.
	static GameObject Shot (string name, string tag)
	{
		var shot = Make (name);
		shot.tag = tag;
		shot.AddComponent<Rigidbody> ().useGravity = false;
		Box (shot, new Vector3 (0.2f, 0.2f, 0.2f), true);
		// At 50 a step of 0.02 moves a shot 1 unit.
		shot.AddComponent<ShotSniper> ().speed = 50;
		return shot;
	}

	static GameObject Make (string name, Transform parent = null, Vector3 position = default)
	{
		var obj = new GameObject (name);
		if (parent != null)
			obj.transform.parent = parent;
		obj.transform.localPosition = position;
		return obj;
	}

	static void Box (GameObject obj, Vector3 size, bool trigger)
	{
		var box = obj.AddComponent<Collider> ();
		box.size = size;
		box.isTrigger = trigger;
	}

	static Text Label (string name, Transform parent = null)
	{
		return Make (name, parent).AddComponent<Text> ();
	}

	// A Text named after each Text field of the script, under the parent that the field picks.
	static void Labels (object script, Func<System.Reflection.FieldInfo, GameObject> parent)
	{
		// Only public fields typed exactly Text; each label's object takes the field's name, which
		// is what Show prints before the text.
		foreach (var field in script.GetType ().GetFields ().Where (f => f.FieldType == typeof (Text)))
			field.SetValue (script, Label (field.Name, parent?.Invoke (field)?.transform));
	}

	static GameObject Button (string name, object script, string method, GameObject parent = null)
	{
		var button = Make (name, parent?.transform);
		// The method is looked up by name when clicked and called with no arguments, so the target
		// has to be a public method that takes none.
		buttons.Add ((name, button, () => script.GetType ().GetMethod (method).Invoke (script, null)));
		return button;
	}

	static void Set (object script, string field, object value)
	{
		script.GetType ().GetField (field).SetValue (script, value);
	}
}
