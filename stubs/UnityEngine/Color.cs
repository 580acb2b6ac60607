// Stands in for Unity's engine: a colour, with Unity's values for the named ones.
namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1f, 0f, 0f); } }
		public static Color green { get { return new Color (0f, 1f, 0f); } }
		public static Color yellow { get { return new Color (1f, 0.92156863f, 0.015686275f); } }
	}
}
