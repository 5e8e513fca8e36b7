// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions.
// The engine's part (message order, coroutine scheduling, Invoke) is done by Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnableCalled;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var routine = Engine.Invoke(this, methodName, value, value != null) as IEnumerator;
			if (routine == null) { Debug.Log($"Coroutine '{methodName}' couldn't be started!"); return null; }
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) => Engine.StopCoroutines(c => c.owner == this && c.name == methodName);
		public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(c => c.owner == this && ReferenceEquals(c.root, routine));
		public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(c => ReferenceEquals(c, routine));
		public void StopAllCoroutines() => Engine.StopCoroutines(c => c.owner == this);

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => Engine.CancelInvokes(this, null);
		public void CancelInvoke(string methodName) => Engine.CancelInvokes(this, methodName);
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal float resumeAt;
		internal int lastFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>
	/// Unlike Unity's AsyncOperation, this one has no allowSceneActivation, priority or completed
	/// event.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal int sceneIndex;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
