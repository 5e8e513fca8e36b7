// Helpers the start uses to build its scenes in code: objects, UI, placeholder sprites and clips,
// prefabs (objects that are only cloned), and the lists of panels and animators that `show` prints.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Kit
{
	public static readonly List<GameObject> Panels = new List<GameObject>();
	public static readonly List<Animator> Screens = new List<Animator>();

	public static void Clear() { Panels.Clear(); Screens.Clear(); }

	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0) where T : Component
		=> Obj(name, parent, x, y).AddComponent<T>();

	/// <summary>An object that stands for a prefab asset: it is cloned by Instantiate and never runs.</summary>
	public static GameObject Prefab(string name) => new GameObject(name) { isPrefab = true };

	public static GameObject Panel(string name, Transform parent = null, bool active = false)
	{
		var go = Obj(name, parent, 0, 0, active);
		Panels.Add(go);
		return go;
	}

	public static Text Label(string name, Transform parent, string text = "")
	{
		var t = Add<Text>(name, parent);
		t.text = text;
		return t;
	}

	public static Button Button(string name, Transform parent, UnityAction onClick)
	{
		var b = Add<Button>(name, parent);
		b.gameObject.AddComponent<Image>();
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	public static Toggle Toggle(string name, Transform parent, UnityAction onChange)
	{
		var t = Add<Toggle>(name, parent);
		if (onChange != null) t.onValueChanged.AddListener(onChange);
		return t;
	}

	public static Image Image(string name, Transform parent, Sprite sprite = null)
	{
		var i = Add<Image>(name, parent);
		i.sprite = sprite;
		return i;
	}

	public static Sprite Sprite(string name, float w = 1, float h = 1) => new Sprite(name, w, h);

	public static Sprite[] Sprites(string prefix, int count)
	{
		var s = new Sprite[count];
		for (int i = 0; i < count; i++) s[i] = Sprite(prefix + i);
		return s;
	}

	public static AudioClip Clip(string name, float length = 0.5f) => new AudioClip(name, length);

	public static SpriteRenderer Renderer(GameObject go, float w = 1, float h = 1)
	{
		var r = go.AddComponent<SpriteRenderer>();
		r.sprite = Sprite(go.name, w, h);
		return r;
	}

	public static BoxCollider2D Box(GameObject go, float w = 1, float h = 1, bool trigger = false)
	{
		var c = go.AddComponent<BoxCollider2D>();
		c.size = new Vector2(w, h);
		c.isTrigger = trigger;
		return c;
	}

	public static Animator Animator(GameObject go, string defaultState = "Idle")
	{
		var a = go.AddComponent<Animator>();
		a.defaultState = defaultState;
		return a;
	}

	/// <summary>Gives every unset AudioClip and Sprite field of a script a blank placeholder named after the field.</summary>
	public static T Placeholders<T>(T script) where T : Component
	{
		foreach (var f in script.GetType().GetFields())
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, Clip(f.Name));
			else if (f.FieldType == typeof(Sprite)) f.SetValue(script, Sprite(f.Name));
		}
		return script;
	}
}
