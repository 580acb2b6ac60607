// Stands in for Unity's engine: random numbers.
namespace UnityEngine {
	public static class Random {
		private static readonly System.Random generator = new System.Random ();

		// The upper bound is excluded, as in Unity's int overload.
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}
}
