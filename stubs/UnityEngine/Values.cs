// A stand-in for the Unity engine, not Unity itself: its plain values (vectors, rotations, rectangles, collisions).
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
		}
	}

	// The stand-in keeps a rotation as its Euler angles in degrees: Transform.Rotate adds to them.
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return FormattableString.Invariant($"(x:{x:F1}, y:{y:F1}, width:{width:F1}, height:{height:F1})");
		}
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}
}
