// Stands in for the engine's UnityEngine.AnimationCurve: keys joined by cubic Hermite segments shaped by their tangents.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationCurve
	{
		List<Keyframe> m_Keys = new List<Keyframe>();

		public AnimationCurve() { }

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }

		// A copy, in time order: changing it changes the curve only when it is assigned back.
		public Keyframe[] keys
		{
			get { return m_Keys.ToArray(); }
			set
			{
				m_Keys = new List<Keyframe>(value ?? new Keyframe[0]);
				m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
			}
		}

		public int length { get { return m_Keys.Count; } }

		public Keyframe this[int index] { get { return m_Keys[index]; } }

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			if (timeStart == timeEnd)
			{
				return new AnimationCurve(new Keyframe(timeStart, valueStart));
			}
			float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
		}

		// Flat at both ends.
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			if (timeStart == timeEnd)
			{
				return new AnimationCurve(new Keyframe(timeStart, valueStart));
			}
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}

		// The index of the new key, or -1 when a key already sits at that time.
		public int AddKey(Keyframe key)
		{
			int index = 0;
			while (index < m_Keys.Count && m_Keys[index].time < key.time)
			{
				index++;
			}
			if (index < m_Keys.Count && m_Keys[index].time == key.time)
			{
				return -1;
			}
			m_Keys.Insert(index, key);
			return index;
		}

		// The new key's slope runs from its neighbour before to its neighbour after.
		public int AddKey(float time, float value)
		{
			int index = AddKey(new Keyframe(time, value));
			if (index < 0)
			{
				return index;
			}
			Keyframe before = m_Keys[Math.Max(index - 1, 0)];
			Keyframe after = m_Keys[Math.Min(index + 1, m_Keys.Count - 1)];
			float slope = after.time > before.time ? (after.value - before.value) / (after.time - before.time) : 0f;
			m_Keys[index] = new Keyframe(time, value, slope, slope);
			return index;
		}

		public float Evaluate(float time)
		{
			int count = m_Keys.Count;
			if (count == 0)
			{
				return 0f;
			}
			Keyframe first = m_Keys[0];
			Keyframe last = m_Keys[count - 1];
			if (count == 1)
			{
				return first.value;
			}
			float span = last.time - first.time;
			if (time < first.time)
			{
				if (!wrap(preWrapMode, ref time, first.time, span))
				{
					return first.value;
				}
			}
			else if (time > last.time)
			{
				if (!wrap(postWrapMode, ref time, first.time, span))
				{
					return last.value;
				}
			}
			int i = 0;
			while (i < count - 2 && time > m_Keys[i + 1].time)
			{
				i++;
			}
			return hermite(m_Keys[i], m_Keys[i + 1], time);
		}

		// Moves time into the keys' span for Loop and PingPong; false means hold the end key.
		static bool wrap(WrapMode mode, ref float time, float start, float span)
		{
			if (span <= 0f)
			{
				return false;
			}
			if (mode == WrapMode.Loop)
			{
				time = start + Mathf.Repeat(time - start, span);
				return true;
			}
			if (mode == WrapMode.PingPong)
			{
				time = start + Mathf.PingPong(time - start, span);
				return true;
			}
			return false;
		}

		static float hermite(Keyframe k0, Keyframe k1, float time)
		{
			float dt = k1.time - k0.time;
			if (dt <= 0f)
			{
				return k1.value;
			}
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
			{
				return k0.value;
			}
			float t = (time - k0.time) / dt;
			float t2 = t * t;
			float t3 = t2 * t;
			float m0 = k0.outTangent * dt;
			float m1 = k1.inTangent * dt;
			return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * m1;
		}
	}
}
