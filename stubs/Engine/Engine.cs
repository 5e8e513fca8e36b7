// Stand-in for the part of the Unity engine that runs a scene: it keeps the live objects, calls the
// scripts' messages in Unity's order, runs coroutines and Invoke, clones and destroys objects, steps
// 2D trigger/collision detection, animators and visibility, and loads scenes that the start
// registers by build index. The start (play/) and the tests drive it with LoadScene and Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Each Step runs one frame in a fixed sequence: queued destroys, then Start for scripts that
	/// have woken but not started, then FixedUpdate plus a 2D physics step for each whole fixed
	/// interval built up, then Update, posted UI events, Invoke, coroutines, animators, LateUpdate,
	/// visibility, end-of-frame coroutines, and finally the destroys that have come due; a
	/// requested scene loads after the frame. Destroy only queues an object until the next flush,
	/// and objects built inside LoadScene get Awake and OnEnable once the whole scene exists.
	/// </summary>
	public static class Engine
	{
		static readonly List<GameObject> all = new List<GameObject>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<(Object obj, float at)> delayed = new List<(Object, float)>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static bool loading;
		static int pendingScene = -1;
		static AsyncOperation pendingAsync;
		static float fixedAccumulator;
		static readonly List<Action> posted = new List<Action>();

		/// <summary>True once Application.Quit was called.</summary>
		public static bool QuitRequested { get; internal set; }
		/// <summary>Exceptions thrown by scripts, logged as Unity does and kept for the tests to read.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		sealed class InvokeEntry { public MonoBehaviour owner; public string name; public float at, rate; }

		public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;

		/// <summary>Forgets every object, scene and timer: a fresh engine for a new run.</summary>
		public static void Reset()
		{
			foreach (var go in all.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
			GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
			all.Clear(); scenes.Clear(); coroutines.Clear(); invokes.Clear(); delayed.Clear(); pendingDestroy.Clear();
			touching.Clear(); Exceptions.Clear(); posted.Clear();
			pendingScene = -1; pendingAsync = null; fixedAccumulator = 0; QuitRequested = false; loading = false;
			Time.Reset(); Input.Reset();
			Application.loadedLevel = 0;
		}

		internal static void Register(GameObject go) => all.Add(go);
		internal static IEnumerable<GameObject> Live() => all.Where(g => g.IsLive).ToList();
		public static IEnumerable<T> FindAll<T>() where T : Component
			=> Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>().Where(c => !c.destroyed)).ToList();
		static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.IsLive && mb.gameObject.activeInHierarchy;

		// ---- messages ----
		static MethodInfo[] Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out var found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				if (found.Length > 0) break;
			}
			return methodCache[(type, name)] = found ?? new MethodInfo[0];
		}

		/// <summary>Calls a script's method by name; returns what it returned (null if it has none).</summary>
		internal static object Invoke(MonoBehaviour mb, string name, object value, bool hasValue)
		{
			Call(mb, name, value, hasValue, out object result);
			return result;
		}

		internal static bool Call(MonoBehaviour mb, string name, object value, bool hasValue) => Call(mb, name, value, hasValue, out _, true);

		static bool Call(MonoBehaviour mb, string name, object value, bool hasValue, out object result, bool runCoroutine = false)
		{
			result = null;
			var ms = Methods(mb.GetType(), name);
			if (ms.Length == 0) return false;
			MethodInfo m = ms.FirstOrDefault(x => x.GetParameters().Length == (hasValue ? 1 : 0)) ?? ms[0];
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) };
			try { result = m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
			if (runCoroutine && result is IEnumerator routine) StartCoroutine(mb, routine, null);
			return true;
		}

		static object Convert(object value, Type to)
		{
			if (value == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
			if (to.IsInstanceOfType(value)) return value;
			try { return System.Convert.ChangeType(value, to, System.Globalization.CultureInfo.InvariantCulture); }
			catch (Exception) { return to.IsValueType ? Activator.CreateInstance(to) : null; }
		}

		static void Report(Exception e)
		{
			Exceptions.Add(e);
			Console.Error.WriteLine($"{e.GetType().Name}: {e.Message}\n{e.StackTrace}");
		}

		static void Message(MonoBehaviour mb, string name, object arg = null) => Call(mb, name, arg, arg != null, out _, true);
		static void MessageAll(GameObject go, string name, object arg)
		{
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && mb.awoken) Message(mb, name, arg);
		}

		// ---- activation ----
		static void Wake(MonoBehaviour mb)
		{
			if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy && !mb.onEnableCalled) { mb.onEnableCalled = true; Message(mb, "OnEnable"); }
		}

		static void Unwake(MonoBehaviour mb)
		{
			if (!mb.onEnableCalled) return;
			mb.onEnableCalled = false;
			Message(mb, "OnDisable");
		}

		static void WakeAll(IEnumerable<GameObject> gos)
		{
			foreach (var go in gos.ToList())
				if (go.IsLive && go.activeInHierarchy)
					foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
		}

		static List<GameObject> Subtree(GameObject go)
		{
			var list = new List<GameObject> { go };
			foreach (Transform c in go.transform.children.ToList()) list.AddRange(Subtree(c.gameObject));
			return list;
		}

		internal static List<(GameObject, bool)> ActiveSet(GameObject go) => Subtree(go).Select(g => (g, g.activeInHierarchy)).ToList();

		internal static void ActivationChanged(List<(GameObject go, bool was)> before)
		{
			if (loading) return;
			foreach (var (go, was) in before)
			{
				if (!go.IsLive || was == go.activeInHierarchy) continue;
				// As Unity: a deactivated animator starts again from its default state.
				if (!go.activeInHierarchy) foreach (var anim in go.components.OfType<Animator>()) anim.Rewind();
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				{
					if (go.activeInHierarchy) Wake(mb);
					else
					{
						Unwake(mb);
						StopCoroutines(c => c.owner == mb);
						CancelInvokes(mb, null);
					}
				}
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (!loading && c is MonoBehaviour mb && c.gameObject.IsLive) Wake(mb);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (loading || !(b is MonoBehaviour mb) || !mb.awoken || !b.gameObject.IsLive || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Wake(mb); else Unwake(mb);
		}

		// ---- coroutines and Invoke ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, name = name, root = routine };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(Func<Coroutine, bool> which)
		{
			foreach (var c in coroutines.Where(which).ToList()) { c.done = true; coroutines.Remove(c); }
		}

		static void Advance(Coroutine co)
		{
			co.waitFor = null;
			co.lastFrame = Time.frameCount;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); more = false; co.stack.Clear(); }
				if (co.done) return;
				if (!more)
				{
					if (co.stack.Count > 0) co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is WaitForSeconds ws) co.resumeAt = Time.time + ws.seconds;
				co.waitFor = y;
				return;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (var co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.IsLive || !co.owner.gameObject.activeInHierarchy) { StopCoroutines(c => c == co); continue; }
				if (co.lastFrame == Time.frameCount && !(endOfFrame && co.waitFor is WaitForEndOfFrame)) continue;
				bool ready = co.waitFor switch
				{
					WaitForEndOfFrame _ => endOfFrame,
					WaitForSeconds _ => !endOfFrame && Time.time >= co.resumeAt - 1e-5f,
					Coroutine inner => !endOfFrame && inner.done,
					AsyncOperation op => !endOfFrame && op.isDone,
					_ => !endOfFrame,
				};
				if (ready) Advance(co);
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
			=> invokes.Add(new InvokeEntry { owner = mb, name = name, at = Time.time + time, rate = rate });

		internal static void CancelInvokes(MonoBehaviour mb, string name) => invokes.RemoveAll(i => i.owner == mb && (name == null || i.name == name));

		static void RunInvokes()
		{
			foreach (var inv in invokes.ToList())
			{
				if (!invokes.Contains(inv)) continue;
				if (inv.owner.destroyed || !inv.owner.gameObject.IsLive) { invokes.Remove(inv); continue; }
				while (invokes.Contains(inv) && Time.time >= inv.at - 1e-5f)
				{
					if (inv.rate > 0) inv.at += inv.rate; else invokes.Remove(inv);
					Message(inv.owner, inv.name);
				}
			}
		}

		// ---- clone and destroy ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (!loading) WakeAll(Subtree(copy));
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			go.activeSelfValue = src.activeSelfValue;
			map[src] = go;
			Transform st = src.transform, t = go.transform;
			if (st is RectTransform) { go.AddComponent<RectTransform>(); t = go.transform; }
			map[st] = t;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			if (parent != null) t.SetParent(parent, false);
			foreach (var c in src.components.Skip(1))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType());
				nc.gameObject = go;
				go.components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in st.children.ToList()) CloneTree(child.gameObject, t, map);
			return go;
		}

		static bool Serialized(FieldInfo f, bool engineType)
		{
			if (f.IsStatic || f.IsNotSerialized || f.IsInitOnly) return false;
			// A field of a game script is copied into a clone only when it is public, so a private
			// field marked SerializeField keeps the value its initializer gives; Unity copies such
			// a field as well.
			if (!engineType && !f.IsPublic) return false;
			Type t = f.FieldType;
			return !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerator).IsAssignableFrom(t);
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Engine).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f, engineType)) f.SetValue(to, CopyValue(f.GetValue(from), map));
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			switch (v)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out var m) ? m : o;
				case string _: return v;
				case Array a:
					var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
					return na;
				case IList list when v.GetType().IsGenericType:
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (var item in list) nl.Add(CopyValue(item, map));
					return nl;
			}
			Type t = v.GetType();
			// An instance of a class not marked Serializable is returned as is, so the original
			// and the clone share it; Unity does not serialize such a field, and its clone holds
			// whatever the field initializer creates.
			if (t.IsPrimitive || t.IsEnum || !t.IsSerializable || t.Assembly == typeof(Engine).Assembly) return v;
			object copy = Activator.CreateInstance(t);
			// Inside a nested Serializable object, every instance field is copied, including
			// private fields without SerializeField and readonly fields; Unity copies only the
			// public fields and the SerializeField ones.
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsStatic && !f.IsNotSerialized) f.SetValue(copy, CopyValue(f.GetValue(v), map));
			return copy;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			if (t > 0f) delayed.Add((obj, Time.time + t));
			else if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
		}

		static void FlushDestroys()
		{
			while (pendingDestroy.Count > 0)
			{
				var obj = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				DestroyNow(obj);
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				var tree = Subtree(go);
				bool live = go.IsLive;
				foreach (var g in tree)
				{
					bool active = g.activeInHierarchy;
					foreach (var c in g.components.ToList()) DestroyComponent(c, live && active);
					g.destroyed = true;
				}
				go.transform.parent?.children.Remove(go.transform);
				foreach (var g in tree) all.Remove(g);
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c, c.gameObject.IsLive && c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb)
			{
				if (active) Unwake(mb);
				if (mb.awoken) Message(mb, "OnDestroy");
				StopCoroutines(x => x.owner == mb);
				CancelInvokes(mb, null);
			}
			c.destroyed = true;
		}

		// ---- scenes ----
		/// <summary>As Unity, a requested scene loads at the end of the frame.</summary>
		internal static void RequestScene(int index) => pendingScene = index;

		/// <summary>The start posts a UI event (a click); it runs during the next frame, after Update, as the UI's event system does.</summary>
		public static void Post(Action uiEvent) => posted.Add(uiEvent);

		internal static AsyncOperation RequestSceneAsync(int index)
		{
			pendingAsync = new AsyncOperation { sceneIndex = index };
			return pendingAsync;
		}

		/// <summary>Destroys all but the DontDestroyOnLoad objects and builds the scene of that build index.</summary>
		public static void LoadScene(int index)
		{
			if (!scenes.TryGetValue(index, out var build)) throw new ArgumentException($"Scene {index} is not registered");
			foreach (var go in Live().Where(g => g.transform.parent == null && !g.transform.root.gameObject.keepOnLoad).ToList()) DestroyNow(go);
			all.RemoveAll(g => g.destroyed || g.transform.root.gameObject.isPrefab);
			touching.Clear();
			pendingScene = -1;
			Application.loadedLevel = index;
			int first = all.Count;
			loading = true;
			try { build(); }
			finally { loading = false; }
			WakeAll(all.Skip(first));
		}

		// ---- the frame ----
		/// <summary>Runs one frame of dt seconds of real time (scaled by Time.timeScale for the game).</summary>
		public static void Step(float dt = 1f / 60f)
		{
			try { Frame(dt); }
			finally { Input.EndFrame(); }
			FlushDestroys();
			if (pendingScene >= 0) LoadScene(pendingScene);
		}

		static void Frame(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			FlushDestroys();
			foreach (var mb in Behaviours())
				if (Runs(mb) && mb.awoken && !mb.started) { mb.started = true; Message(mb, "Start"); }
			fixedAccumulator += Time.deltaTime;
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				foreach (var mb in Behaviours()) if (Runs(mb) && mb.started) Message(mb, "FixedUpdate");
				Physics2D.Step(touching, MessageAll);
			}
			foreach (var mb in Behaviours()) if (Runs(mb) && mb.started) Message(mb, "Update");
			foreach (var uiEvent in posted.ToList())
			{
				posted.Remove(uiEvent);
				try { uiEvent(); }
				catch (Exception e) { Report(e is TargetInvocationException t ? t.InnerException : e); }
			}
			RunInvokes();
			RunCoroutines(false);
			foreach (var anim in FindAll<Animator>().ToList()) anim.Tick();
			foreach (var mb in Behaviours()) if (Runs(mb) && mb.started) Message(mb, "LateUpdate");
			Renderer.CheckVisibility(MessageAll);
			RunCoroutines(true);
			foreach (var d in delayed.Where(d => Time.time >= d.at - 1e-5f).ToList()) { delayed.Remove(d); Destroy(d.obj, 0f); }
			FlushDestroys();
			if (pendingAsync != null)
			{
				pendingAsync.progress = Math.Min(0.9f, pendingAsync.progress + 0.3f);
				if (pendingAsync.progress >= 0.9f) { pendingAsync.isDone = true; pendingAsync.progress = 1f; pendingScene = pendingAsync.sceneIndex; pendingAsync = null; }
			}
		}

		/// <summary>Runs frames of 1/60 s until that much real time has passed, or the program quits.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds * 60f);
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		internal static void Quit()
		{
			QuitRequested = true;
			foreach (var mb in Behaviours()) if (mb.awoken) Message(mb, "OnApplicationQuit");
			PlayerPrefs.Save();
		}
	}
}
