// Stands in for InControl's TwoAxisInputControl: a stick; it reports only what the host gives it (centred by default).
using UnityEngine;

namespace InControl
{
	public class TwoAxisInputControl
	{
		public TwoAxisInputControl()
		{
			Left = new OneAxisInputControl();
			Right = new OneAxisInputControl();
			Up = new OneAxisInputControl();
			Down = new OneAxisInputControl();
		}

		public float X { get; protected set; }
		public float Y { get; protected set; }
		public OneAxisInputControl Left { get; protected set; }
		public OneAxisInputControl Right { get; protected set; }
		public OneAxisInputControl Up { get; protected set; }
		public OneAxisInputControl Down { get; protected set; }

		public Vector2 Vector { get { return new Vector2(X, Y); } }

		// Host-facing: the stick's position for this frame, y up.
		public void UpdateWithAxes(float x, float y)
		{
			X = x;
			Y = y;
			Left.UpdateWithValue(Mathf.Max(0f, -x));
			Right.UpdateWithValue(Mathf.Max(0f, x));
			Up.UpdateWithValue(Mathf.Max(0f, y));
			Down.UpdateWithValue(Mathf.Max(0f, -y));
		}
	}
}
