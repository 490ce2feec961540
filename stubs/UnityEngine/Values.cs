// Stand-in for Unity's value types (UnityEngine): only the members that the game's scripts and the
// other stand-ins use.
namespace UnityEngine {
	public record struct Vector2 (float x, float y);

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);
		public override string ToString () => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public record struct Rect (float x, float y, float width, float height) {
		public bool Contains (Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	// Only scaling: the one kind of matrix the scripts build.
	public struct Matrix4x4 {
		public Vector3 scale;
		public static Matrix4x4 Scale (Vector3 vector) => new Matrix4x4 { scale = vector };
	}
}
