// Stand-in for Unity's vector types: only what the scripts use
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public static Vector2 zero;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2(Vector3 v){ return new Vector2(v.x, v.y); }
	}

	public struct Quaternion {
		/// <summary>
		/// Quaternion has no fields here, so identity holds none of Unity's (0,0,0,1).
		/// </summary>
		public static Quaternion identity;
	}
}
