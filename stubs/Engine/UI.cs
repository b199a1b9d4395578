// Stand-in for Unity's uGUI (UnityEngine.UI Graphic, Text, Image, Button), UnityEngine.Canvas and UnityEngine.Events (UnityAction, UnityEvent).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine {
	public class Canvas : Behaviour { }
}

namespace UnityEngine.Events {
	public delegate void UnityAction();

	// The listeners added at run time; a copy (Instantiate) starts with none.
	public class UnityEvent {
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		// As the event system does, an exception in a listener is printed and the rest still run.
		public void Invoke() {
			foreach (UnityAction call in listeners.ToArray()) {
				try {
					call();
				} catch (Exception e) {
					Host.Report(e, call.Method.DeclaringType.Name + "." + call.Method.Name);
				}
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic {
		public string text { get; set; } = "";
	}

	public class Image : Graphic {
		public Sprite sprite { get; set; }
	}

	public class Selectable : MonoBehaviour {
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable {
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public class ButtonClickedEvent : UnityEvent { }
	}
}
