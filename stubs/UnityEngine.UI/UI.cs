// Stand-in for Unity's UI (UnityEngine.UI): buttons the engine's event system clicks, their images,
// and the scroll rect whose content a drag moves (see Engine.ClickUi and the start's drag command).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Button : Behaviour {
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) {
				listeners.Add(call);
			}

			public void Invoke() {
				foreach (var call in listeners) call();
			}
		}
	}

	public class Image : Behaviour {
		public bool raycastTarget = true;
	}

	public class ScrollRect : Behaviour {
		public RectTransform content;

		/// <summary>Drags here move the content directly and carry no speed on, so there is nothing to stop.</summary>
		public void StopMovement() {
		}
	}
}
