// Stand-in for the Unity engine's math types: Vector2, Vector3, Quaternion, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;
		
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
		
		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y); } }
		/// <summary>
		/// A zero vector gives NaN parts here, since 1 / 0 is infinity and 0 times infinity is NaN;
		/// Unity returns a zero vector instead.
		/// </summary>
		public Vector2 normalized { get { return this * (1 / magnitude); } }
		
		public static Vector2 operator *(Vector2 v, float d) {
			return new Vector2(v.x * d, v.y * d);
		}
		
		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
		
		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}
	
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public override string ToString() {
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}
	
	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}
	
	public static class Mathf {
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Abs(float f) { return Math.Abs(f); }
	}
	
	public static class Random {
		private static readonly System.Random random = new System.Random();
		
		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
