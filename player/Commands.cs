/*
 * The player's commands, one a line: wait SECONDS, tap NAME-OR-PATH, drag ITEM onto TARGET,
 * click PATH, show PATH (names, (off), label texts, [2D sprites]), prefs. Names and paths may hold
 * spaces; PATH#N picks the Nth of several objects of that path. Each input takes a frame, as Unity
 * delivers one a frame. An unknown name or command says so and the player goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Turns each command line into calls on the objects that Scenes builds. Boot has to run before any
/// Execute, so that the scene builders are registered and Engine is loaded before a command
/// resolves a path.
/// </summary>
public class Commands
{
	public void Boot ()
	{
		// Registration comes before the load, because the Engine builder is one of those that
		// Register hands to Runtime.
		Scenes.Register ();
		Runtime.LoadScene ("Engine");
	}

	public void Execute (string line)
	{
		// Trimming first means an indented "#" line is skipped too, and a line of only spaces does
		// nothing.
		line = line.Trim ();
		if (line.Length == 0 || line.StartsWith ("#"))
			return;
		// The verb is everything before the first space. The rest keeps its inner spaces, so "tap
		// UI Root/home_panel/play_btn" passes the whole path on.
		int space = line.IndexOf (' ');
		string verb = space < 0 ? line : line.Substring (0, space);
		string rest = space < 0 ? "" : line.Substring (space + 1).Trim ();
		switch (verb) {
		case "wait":
			float seconds;
			// Invariant culture makes "0.5" parse the same under any locale. A bad number only
			// prints a message, and no time passes.
			if (float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Runtime.Run (seconds);
			else
				Console.WriteLine ("wait takes seconds: " + rest);
			break;
		case "tap":
			Tap (rest);
			Runtime.Step (0.02f);
			break;
		case "drag":
			// The line is split at the first " onto ", and onto + 6 skips its six characters, so
			// "drag tikki onto burger" gives "tikki" and "burger". A malformed drag still steps a
			// frame.
			int onto = rest.IndexOf (" onto ");
			if (onto < 0)
				Console.WriteLine ("drag ITEM onto TARGET");
			else
				Drag (rest.Substring (0, onto).Trim (), rest.Substring (onto + 6).Trim ());
			Runtime.Step (0.02f);
			break;
		case "click":
			Click (rest);
			Runtime.Step (0.02f);
			break;
		case "show":
			// Show resolves with activeOnly false, so inactive panels and prefabs can be listed.
			GameObject shown = Resolve (rest, false);
			if (shown != null)
				Console.Write (Show (shown.transform, ""));
			break;
		case "prefs":
			Console.WriteLine (PlayerPrefs.Dump ());
			break;
		default:
			Console.WriteLine ("unknown command: " + verb);
			break;
		}
	}

	/// <summary>
	/// An object by path from a root ("UI Root/levelOver_panel"), active or not where allowed, else by
	/// name among the active ones; "PATH#2" takes the second active object that the path fits.
	/// </summary>
	public static GameObject Find (string path, bool activeOnly)
	{
		// The Nth form is taken only for a "#" after position 0 followed by an integer. "#2" or
		// "bill#x" fall through to the plain lookup with the "#" kept in the name.
		int hash = path.LastIndexOf ('#');
		int nth;
		if (hash > 0 && int.TryParse (path.Substring (hash + 1), out nth)) {
			List<GameObject> fits = new List<GameObject> ();
			foreach (GameObject root in Runtime.Roots)
				Collect (root.transform, path.Substring (0, hash), fits);
			// N counts from 1 over the fits, gathered root by root and depth first. With three
			// fits, "#2" returns fits[1], while 0, a negative number or 4 returns null.
			return nth >= 1 && nth <= fits.Count ? fits [nth - 1] : null;
		}
		string[] parts = path.Split ('/');
		foreach (GameObject root in Runtime.Roots) {
			// A root is tried only if its name equals the first segment. When activeOnly is set, a
			// root whose own flag is off is skipped.
			if (root.name != parts [0] || (activeOnly && !root.activeSelf))
				continue;
			// The path after the first segment is looked up below that root. For "UI
			// Root/levelOver_panel" that is the child "levelOver_panel" of root "UI Root".
			Transform t = parts.Length == 1 ? root.transform : root.transform.Find (path.Substring (parts [0].Length + 1));
			if (t != null && (!activeOnly || t.gameObject.activeInHierarchy))
				return t.gameObject;
		}
		// When no root matched, GameObject.Find takes over: a single name is passed whole. A
		// longer path finds its first segment that way and the rest below it, with the active
		// check applied again.
		if (parts.Length == 1)
			return GameObject.Find (path);
		GameObject parent = GameObject.Find (parts [0]);
		Transform found = parent == null ? null : parent.transform.Find (path.Substring (parts [0].Length + 1));
		return found != null && (!activeOnly || found.gameObject.activeInHierarchy) ? found.gameObject : null;
	}

	/// <summary>
	/// Walks depth first and stops at any object whose own flag is off, so that whole subtree is
	/// left out. Each visited object's full path is rebuilt by walking its parents.
	/// </summary>
	static void Collect (Transform t, string path, List<GameObject> fits)
	{
		if (!t.gameObject.activeSelf)
			return;
		string full = t.name;
		for (Transform p = t.parent; p != null; p = p.parent)
			full = p.name + "/" + full;
		// The match is the full path or a suffix that starts after a slash. So "button" matches
		// every active "button" at any depth, but "utton" never matches.
		if (full == path || full.EndsWith ("/" + path))
			fits.Add (t.gameObject);
		foreach (Transform child in t)
			Collect (child, path, fits);
	}

	GameObject Resolve (string path, bool activeOnly)
	{
		GameObject go = Find (path, activeOnly);
		if (go == null)
			Console.WriteLine ("no such " + (activeOnly ? "active " : "") + "object: " + path);
		return go;
	}

	static void PointAt (GameObject go)
	{
		// Scripts can read Input.mousePosition during the messages that follow. With no main
		// camera, the position is left as it was.
		Camera cam = Camera.main;
		if (cam != null)
			Input.mousePosition = cam.WorldToScreenPoint (go.transform.position);
	}

	static bool Touchable (GameObject go)
	{
		// Only an enabled BoxCollider counts. Any other collider type is refused.
		BoxCollider box = go.GetComponent<BoxCollider> ();
		if (box != null && box.enabled)
			return true;
		Console.WriteLine (go.name + " takes no touch (no enabled collider)");
		return false;
	}

	void Tap (string path)
	{
		GameObject go = Resolve (path, true);
		if (go == null || !Touchable (go))
			return;
		PointAt (go);
		// Press then release go to every script on the object, with the pointer already over it.
		go.SendMessage ("OnMouseDown");
		go.SendMessage ("OnMouseUp");
	}

	void Drag (string itemPath, string targetPath)
	{
		// Both ends are resolved before the checks, so each missing one is reported.
		GameObject item = Resolve (itemPath, true);
		GameObject target = Resolve (targetPath, true);
		if (item == null || target == null || !Touchable (item))
			return;
		PointAt (item);
		item.SendMessage ("OnMouseDown");
		// The pointer moves onto the target before OnMouseDrag, so a handler that follows the
		// mouse sees the target's position.
		PointAt (target);
		item.SendMessage ("OnMouseDrag");
		// If the drag handler left the item inactive, no drop is delivered.
		if (!item.activeInHierarchy)
			return;
		// The collision comes before OnMouseUp because drop handlers such as cookingHandling read
		// the object recorded by OnCollisionStay. In the other order, they would see no target.
		item.SendMessage ("OnCollisionStay", new Collision (target));
		item.SendMessage ("OnMouseUp");
	}

	void Click (string path)
	{
		GameObject button = Resolve (path, true);
		if (button == null)
			return;
		Scenes.Wiring wiring;
		// Only objects made through Scenes.Button or Scenes.Opens are in the table. Click never
		// checks the collider, unlike tap.
		if (!Scenes.buttons.TryGetValue (button, out wiring)) {
			Console.WriteLine (path + " is not a button");
			return;
		}
		// An Opens wiring only activates its panel. Otherwise the method goes by SendMessage to
		// the target's GameObject, with the button as its argument.
		if (wiring.opens != null)
			wiring.opens.SetActive (true);
		else
			wiring.target.gameObject.SendMessage (wiring.method, button);
	}

	/// <summary>
	/// Recurses with two more spaces of indent per level. "(off)" reflects the object's own flag,
	/// so a child of an inactive parent is not marked.
	/// </summary>
	static string Show (Transform t, string indent)
	{
		StringBuilder sb = new StringBuilder ();
		sb.Append (indent).Append (t.name);
		if (!t.gameObject.activeSelf)
			sb.Append (" (off)");
		UILabel label = t.GetComponent<UILabel> ();
		if (label != null)
			sb.Append (" \"").Append (label.text).Append ('"');
		UI2DSprite sprite = t.GetComponent<UI2DSprite> ();
		if (sprite != null && sprite.sprite2D != null)
			sb.Append (" [").Append (sprite.sprite2D.name).Append (']');
		sb.AppendLine ();
		foreach (Transform child in t)
			sb.Append (Show (child, indent + "  "));
		return sb.ToString ();
	}
}
