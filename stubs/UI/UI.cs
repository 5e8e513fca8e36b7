// Stand-ins for Unity's UI components (UnityEngine.UI) and the UnityEvent that a button raises.
// Nothing is drawn; the start reads Text.text and invokes Button.onClick for a click.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public Sprite overrideSprite;
		public float fillAmount = 1f;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Toggle : Selectable
	{
		bool on = true;
		public Events.UnityEvent onValueChanged = new Events.UnityEvent();
		/// <summary>As Unity: a change raises onValueChanged.</summary>
		public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(); } }
	}

	public class ScrollRect : Behaviour { }
}
