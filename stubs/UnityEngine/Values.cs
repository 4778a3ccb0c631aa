// Stand-in for UnityEngine's value types and maths that the scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
		public void Set(float newX, float newY, float newZ) { x = newX; y = newY; z = newZ; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	// Holds the Euler angles alone.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		// A critically damped spring toward target over one Time.deltaTime; it stops at target rather than pass it.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// Takes the exact exponential, where Unity uses a polynomial approximation of it, so
			// results differ slightly from Unity's.
			float omega = 2f / smoothTime, dt = Time.deltaTime, change = current - target;
			float k = (currentVelocity + omega * change) * dt, decay = (float)System.Math.Exp(-omega * dt);
			float result = target + (change + k) * decay;
			currentVelocity = (currentVelocity - omega * k) * decay;
			if (change * (result - target) < 0)
			{
				result = target;
				currentVelocity = 0;
			}
			return result;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / (float)0x1000000;
	}
}
