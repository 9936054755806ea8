// Stands in for the engine's UnityEngine.Random: a seeded xorshift128 generator shared by the whole game.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static uint s0, s1, s2, s3;

		static Random()
		{
			InitState(Environment.TickCount);
		}

		public static void InitState(int seed)
		{
			s0 = (uint)seed;
			s1 = s0 * 1812433253u + 1u;
			s2 = s1 * 1812433253u + 1u;
			s3 = s2 * 1812433253u + 1u;
			if ((s0 | s1 | s2 | s3) == 0u)
			{
				s3 = 1u;
			}
		}

		static uint next()
		{
			uint t = s0 ^ (s0 << 11);
			s0 = s1;
			s1 = s2;
			s2 = s3;
			s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
			return s3;
		}

		// From 0 to 1, both included.
		public static float value { get { return (next() & 0x7FFFFFu) / 8388607f; } }

		// Both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		// min included, max excluded; min when they are equal; with min above max, from min down to just above max.
		public static int Range(int min, int max)
		{
			if (min == max)
			{
				return min;
			}
			long span = (long)max - min;
			long step = (long)(next() % (ulong)Math.Abs(span));
			return (int)(span > 0 ? min + step : min - step);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (p.sqrMagnitude <= 1f)
					{
						return p;
					}
				}
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				while (true)
				{
					Vector2 p = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
					if (p.sqrMagnitude <= 1f)
					{
						return p;
					}
				}
			}
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 p = insideUnitSphere;
					if (p.sqrMagnitude > 0.0001f)
					{
						return p.normalized;
					}
				}
			}
		}

		// Uniform over all rotations.
		public static Quaternion rotation
		{
			get
			{
				float u1 = value;
				float a = 2f * Mathf.PI * value;
				float b = 2f * Mathf.PI * value;
				float r1 = Mathf.Sqrt(1f - u1);
				float r2 = Mathf.Sqrt(u1);
				return new Quaternion(r1 * Mathf.Sin(a), r1 * Mathf.Cos(a), r2 * Mathf.Sin(b), r2 * Mathf.Cos(b));
			}
		}
	}
}
