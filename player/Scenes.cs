/*
 * The player's scenes: each holds just the objects, components, prefabs and field wiring that the
 * scripts look up, named as the scripts name them. Sprites and clips are blank named placeholders.
 * Prefabs sit under an inactive holder, so they neither run nor are found. Buttons record the
 * handler the scene wires to them (or the panel they open), for the click command.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	public class Wiring
	{
		public MonoBehaviour target;
		public string method;
		public GameObject opens;
	}

	public static readonly Dictionary<GameObject, Wiring> buttons = new Dictionary<GameObject, Wiring> ();

	public static void Register ()
	{
		Runtime.RegisterScene ("Engine", BuildEngine);
		Runtime.RegisterScene ("home", BuildHome);
		Runtime.RegisterScene ("PlayMode", BuildPlayMode);
	}

	/// <summary>An object under parent (a root when null); the path's missing links are made on the way.</summary>
	public static GameObject Obj (string path, GameObject parent = null, bool active = true)
	{
		GameObject go = null;
		foreach (string part in path.Split ('/')) {
			Transform t = parent == null ? null : parent.transform.Find (part);
			if (t == null) {
				go = new GameObject (part);
				if (parent != null)
					go.transform.parent = parent.transform;
			} else
				go = t.gameObject;
			parent = go;
		}
		if (!active)
			go.SetActive (false);
		return go;
	}

	public static T Add<T> (GameObject go) where T : Component, new()
	{
		return go.GetComponent<T> () ?? go.AddComponent<T> ();
	}

	public static UILabel Label (string path, GameObject parent, string text = "")
	{
		UILabel label = Add<UILabel> (Obj (path, parent));
		label.text = text;
		return label;
	}

	public static SpriteRenderer Sprite (GameObject go, int order = 0)
	{
		SpriteRenderer sr = Add<SpriteRenderer> (go);
		sr.sprite = Blank (go.name);
		sr.sortingOrder = order;
		return sr;
	}

	public static Sprite Blank (string name)
	{
		return new Sprite (name);
	}

	public static AudioClip Clip (string name)
	{
		return new AudioClip (name);
	}

	/// <summary>A tappable world object: a sprite and an enabled BoxCollider.</summary>
	public static GameObject Touch (GameObject go, int order = 0)
	{
		Sprite (go, order);
		Add<BoxCollider> (go);
		return go;
	}

	public static GameObject Button (string path, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		GameObject go = Obj (path, parent, active);
		Add<BoxCollider> (go);
		Add<Animation> (go);
		buttons [go] = new Wiring { target = target, method = method };
		return go;
	}

	public static GameObject Opens (string path, GameObject parent, GameObject panel)
	{
		GameObject go = Obj (path, parent);
		Add<BoxCollider> (go);
		buttons [go] = new Wiring { opens = panel };
		return go;
	}

	static void BuildEngine ()
	{
		GameObject engine = Obj ("Engine");
		Add<AudioSource> (engine);
		SoundManager sound = Add<SoundManager> (engine);
		foreach (var f in typeof (SoundManager).GetFields ()) {
			if (f.FieldType == typeof (AudioClip))
				f.SetValue (sound, Clip (f.Name));
			else if (f.FieldType == typeof (AudioClip[]))
				f.SetValue (sound, new[] { Clip (f.Name + "_0"), Clip (f.Name + "_1"), Clip (f.Name + "_2") });
		}
		Engine engineScript = Add<Engine> (engine);
		Add<AllPrefabKeys> (engine);
		Add<StoreManagerScript> (engine);
		GameObject loading = Obj ("LoadingScreen", engine);
		GameObject bar = Obj ("barbase", loading);
		Add<loadingScreenHandling> (bar).nextLevel = "home";
		Add<LoadingClip> (bar);
		engineScript.loadingScr = loading;
	}
}

/// <summary>
/// The loading screen's animation clip, played each time the screen shows: its events call
/// SoundPlayOnLoading at once and hideLoading a second later.
/// </summary>
public class LoadingClip : MonoBehaviour
{
	float played;
	bool soundDone, hideDone;

	void OnEnable ()
	{
		played = 0f;
		soundDone = hideDone = false;
	}

	void Update ()
	{
		if (!soundDone) {
			soundDone = true;
			gameObject.SendMessage ("SoundPlayOnLoading");
		}
		played += Time.deltaTime;
		if (!hideDone && played >= 1f) {
			hideDone = true;
			gameObject.SendMessage ("hideLoading");
		}
	}
}
