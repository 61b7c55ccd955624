// Stand-in for the Unity engine's math types (UnityEngine.Vector2, Vector3, Quaternion, Rect, Mathf):
// only the members that the game's scripts, the Joystick and the host call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => (float) Math.Sqrt(x * x + y * y + z * z);

		public Vector3 normalized => magnitude > 1e-5F ? this / magnitude : zero;

		public void Normalize() { this = normalized; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		internal Quaternion normalized {
			get {
				float m = (float) Math.Sqrt(x * x + y * y + z * z + w * w);
				return m > 1e-6F ? new Quaternion(x / m, y / m, z / m, w / m) : identity;
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float) Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float) Math.Cos(half));
		}

		/// <summary>
		/// Degrees about z, then x, then y, as the engine applies them.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);

		/// <summary>
		/// Faces forward with world up kept up; a zero vector gives the identity.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// Unity also logs a message for a zero vector before returning the identity; this stub
			// returns it silently.
			if (forward.magnitude <= 1e-5F) {
				return identity;
			}
			Vector3 f = forward.normalized;
			return Euler((float) (-Math.Asin(f.y) * 180 / Math.PI), (float) (Math.Atan2(f.x, f.z) * 180 / Math.PI), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float d = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (d < 0) {
				d = -d;
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			}
			float wa = 1 - t, wb = t;
			if (d < 0.9995F) {
				double angle = Math.Acos(d), s = Math.Sin(angle);
				wa = (float) (Math.Sin((1 - t) * angle) / s);
				wb = (float) (Math.Sin(t * angle) / s);
			}
			return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w).normalized;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Round(float f) => (float) Math.Round(f);
	}
}
