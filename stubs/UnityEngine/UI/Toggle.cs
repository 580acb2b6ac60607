// Stands in for Unity's engine: a UI toggle that calls its listeners when isOn changes.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Toggle : Behaviour {
		public class ToggleEvent {
			internal readonly List<Action<bool>> listeners = new List<Action<bool>> ();

			public void AddListener (Action<bool> call) { // (host)
				listeners.Add (call);
			}
		}

		public ToggleEvent onValueChanged = new ToggleEvent ();
		private bool on;

		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				foreach (Action<bool> call in onValueChanged.listeners.ToArray ())
					call (on);
			}
		}
	}
}
