// Stands in for Unity's engine: an animator's parameters; it plays nothing. A trigger reads as a set bool.
using System.Collections.Generic;

namespace UnityEngine {
	public class Animator : Behaviour {
		private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			parameters [name] = value;
		}

		public bool GetBool (string name) {
			return parameters.TryGetValue (name, out bool value) && value;
		}

		public void SetTrigger (string name) {
			parameters [name] = true;
		}
	}
}
