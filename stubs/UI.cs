// Stand-in for Unity's UI (UnityEngine.UI) and events: plain components, nothing drawn
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call){ calls.Add(call); }
		public void Invoke(){
			foreach(UnityAction call in calls) call();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Button : Component {
		public UnityEvent onClick = new UnityEvent();
		/// <summary>
		/// This stub never handles clicks; Unity skips onClick while interactable is false.
		/// </summary>
		public bool interactable = true;

		internal override Component Clone(){							// Une copie n'a pas d'ecouteurs
			Button copy = (Button)base.Clone();
			copy.onClick = new UnityEvent();
			return copy;
		}
	}
}
