// Stand-ins for Unity's rendering, animation and audio components. Nothing is drawn or played:
// sprites and clips are blank placeholders with a size or a length. The Animator fires the
// animation events that the start gives it (state -> time, function, argument) as the state's time
// passes, standing for the game's animation clips.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Vector2 size = new Vector2(1, 1);
		/// <summary>A blank placeholder sprite of that size in world units.</summary>
		public Sprite(string name, float width = 1f, float height = 1f) { this.name = name; size = new Vector2(width, height); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[NonSerialized] internal bool wasVisible;
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);

		internal static void CheckVisibility(Action<GameObject, string, object> send)
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			Bounds view = cam.ViewBounds;
			foreach (var r in Engine.FindAll<Renderer>().Where(r => r.enabled))
			{
				bool visible = view.Intersects(r.bounds);
				if (r.wasVisible && !visible) send(r.gameObject, "OnBecameInvisible", null);
				r.wasVisible = visible;
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;

		public override Bounds bounds
		{
			get
			{
				Vector2 s = sprite != null ? sprite.size : Vector2.zero;
				Vector3 scale = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x * scale.x), Math.Abs(s.y * scale.y), 0));
			}
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main => Engine.FindAll<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

		internal Bounds ViewBounds
		{
			get
			{
				float h = 2f * orthographicSize, w = h * Screen.width / Screen.height;
				return new Bounds(transform.position, new Vector3(w, h, 0));
			}
		}
	}

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) => state == name;
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public AnimatorUpdateMode updateMode;
		/// <summary>The state the animator starts in, as the controller's default state.</summary>
		public string defaultState = "Idle";
		/// <summary>State -> animation events (time in seconds, function, argument), set by the start.</summary>
		public Dictionary<string, List<(float time, string function, object argument)>> events =
			new Dictionary<string, List<(float, string, object)>>();

		[NonSerialized] string state;
		[NonSerialized] float stateTime;
		[NonSerialized] int nextEvent;

		public string CurrentState => state ?? defaultState;

		/// <summary>The start adds an animation event to a state.</summary>
		public void AddEvent(string stateName, float time, string function, object argument = null)
		{
			if (!events.TryGetValue(stateName, out var list)) events[stateName] = list = new List<(float, string, object)>();
			list.Add((time, function, argument));
			list.Sort((a, b) => a.time.CompareTo(b.time));
		}

		/// <summary>The start adds a key of a clip's curve: at that time the state sets a public field of
		/// the object's scripts to the value, as a clip animates a script's property.</summary>
		public void AddKey(string stateName, float time, string field, object value) => AddEvent(stateName, time, "=" + field, value);

		void SetKey(string field, object value)
		{
			foreach (var c in gameObject.GetComponents<Component>())
			{
				var f = c.GetType().GetField(field);
				if (f != null) f.SetValue(c, System.Convert.ChangeType(value, f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>As Unity: playing the state that already plays does not restart it.</summary>
		public void Play(string stateName)
		{
			if (stateName == CurrentState && state != null) return;
			state = stateName;
			stateTime = 0f;
			nextEvent = 0;
		}

		internal void Rewind() { state = null; stateTime = 0f; nextEvent = 0; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = CurrentState };

		internal void Tick()
		{
			if (!enabled) return;
			string playing = CurrentState;
			if (state == null) state = playing;
			stateTime += (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * speed;
			if (!events.TryGetValue(playing, out var list)) return;
			while (nextEvent < list.Count && list[nextEvent].time <= stateTime + 1e-5f && state == playing && !destroyed)
			{
				var e = list[nextEvent++];
				if (e.function.StartsWith("=")) SetKey(e.function.Substring(1), e.argument);
				else if (e.argument != null) gameObject.SendMessage(e.function, e.argument); else gameObject.SendMessage(e.function);
			}
		}
	}

	public class Animation : Behaviour { }

	public class AudioClip : Object
	{
		public float length { get; }
		/// <summary>A blank placeholder clip of that length in seconds.</summary>
		public AudioClip(string name, float length = 1f) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		/// <summary>Plays nothing: the clips are blank.</summary>
		public void Play() { }
	}
}
