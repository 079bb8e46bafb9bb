// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and event system
// (UnityEngine.EventSystems). Nothing is drawn: texts, values and listeners are kept, and the
// player fires them as a user's edit or click would. EventSystem.RaycastAll finds nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) => listeners.Add(a);
		public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) => listeners.Add(a);
		public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }

	public class EventSystem : UIBehaviour
	{
		public static EventSystem current => Object.FindObjectsOfType<EventSystem>().Length > 0 ? Object.FindObjectsOfType<EventSystem>()[0] : null;
		/// <summary>
		/// The body is empty, so the results list stays untouched and no hit is ever found, whereas
		/// Unity's EventSystem.RaycastAll fills the list with the UI elements under the pointer.
		/// </summary>
		public void RaycastAll(PointerEventData data, List<RaycastResult> results) { }
	}

	public class PointerEventData
	{
		public Vector2 position;
		public PointerEventData(EventSystem system) { }
	}

	public struct RaycastResult { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public static Material defaultGraphicMaterial { get; } = new Material();
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class CanvasRenderer : Component
	{
		/// <summary>
		/// Nothing is kept or drawn here, while Unity's CanvasRenderer takes the material and
		/// texture for rendering.
		/// </summary>
		public void SetMaterial(Material m, Texture2D t) { }
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor;
	}

	public class Selectable : UIBehaviour
	{
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white };
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string> { }
		public SubmitEvent onEndEdit = new SubmitEvent();
		public string text = "";
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on;
		public bool isOn
		{
			get => on;
			set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
		}
	}

	public class Dropdown : Selectable
	{
		public class DropdownEvent : UnityEvent<int> { }
		public DropdownEvent onValueChanged = new DropdownEvent();
		int v;
		public int value
		{
			get => v;
			set { if (v == value) return; v = value; onValueChanged.Invoke(value); }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Imported by src/ and never used: only the name is needed.
	public static class SceneManager { }
}
