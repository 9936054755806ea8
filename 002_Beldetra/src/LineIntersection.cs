/*
 * Result of Line.GetLineIntersection: where two infinite lines meet, and whether that point lies
 * strictly inside each segment.
 */
using UnityEngine;

public class LineIntersection
{
	public bool onLine1;
	public bool onLine2;
	public float x;
	public float y;

	public Vector2 Point
	{
		get { return new Vector2(x, y); }
	}

	public override string ToString()
	{
		return "(" +
		       x +
		       " , " + y +
		       " , " + onLine1 +
		       " , " + onLine2 +
		       ")";
	}
}
