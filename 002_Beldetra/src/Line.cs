/*
 * Represents a 2D segment by its endpoints and caches the slope-intercept form of its infinite
 * line plus a perpendicular. The two-point constructor and every endpoint setter call
 * CalculateLine, so the cached fields follow the current points; the default constructor leaves
 * everything zero. Queries cover orientation-based segment and rectangle tests, an infinite-line
 * solve, a segment-to-segment point and a ray-to-segment hit.
 */
using System;
using System.Globalization;
using System.Linq;
using Calratec;
using Calratec.Extensions;
using Calratec.ValueObjects;
using UnityEngine;

public class Line
{
	/// <summary>
	/// Tolerance for CalculateLine, FindX, FindY and OrientationTo; the intersection solvers use
	/// their own 0.001.
	/// </summary>
	private const float EQUALS_TOLERANCE = 0.0001f;

	private Vector2 _endPoint;

	private float _slope;

	/// <summary>
	/// With _yInterceptInverse, describes the perpendicular through _startPoint when the segment is
	/// neither vertical nor horizontal.
	/// </summary>
	private float _slopeInverse;

	private Vector2 _startPoint;

	private float _yIntercept;

	private float _yInterceptInverse;

	public Line()
	{
	}

	public Line(Vector2 startPoint, Vector2 endPoint)
	{
		_startPoint = startPoint;
		_endPoint = endPoint;
		CalculateLine();
	}

	public void SetLine(Vector2 startPoint, Vector2 endPoint)
	{
		SetStartPoint(startPoint);
		SetEndPoint(endPoint);
	}

	/// <summary>
	/// Hashes only the endpoints, end then start with multiplier 397, not the derived slope fields.
	/// </summary>
	public override int GetHashCode()
	{
		var num = _endPoint.GetHashCode();
		num = (num * 397) ^ _startPoint.GetHashCode();
		return num;
	}

	public void SetEndPoint(Vector2 endPoint)
	{
		_endPoint = endPoint;
		CalculateLine();
	}

	public Vector2 GetEndPoint()
	{
		return _endPoint;
	}

	public float GetYInterceptInverse()
	{
		return _yInterceptInverse;
	}

	public void SetStartPoint(Vector2 startPoint)
	{
		_startPoint = startPoint;
		CalculateLine();
	}

	public Vector2 GetStartPoint()
	{
		return _startPoint;
	}

	public float GetYIntercept()
	{
		return _yIntercept;
	}

	public void Draw3DXZ(float y, Color color)
	{
		Debug.DrawLine(new Vector3(_startPoint.x, y, _startPoint.y), new Vector3(_endPoint.x, y, _endPoint.y), color);
	}

	/// <summary>
	/// Vertical is tested first, so near-coincident endpoints take that branch. Example: start
	/// (1,3), end (3,7) gives slope 2, intercept 3-2*1=1, perpendicular slope -0.5 and
	/// perpendicular intercept 3-(-0.5*1)=3.5.
	/// </summary>
	public void CalculateLine()
	{
		if (Math.Abs(_startPoint.x - _endPoint.x) < EQUALS_TOLERANCE)
		{
			_slope = float.PositiveInfinity;
			_yIntercept = float.PositiveInfinity;
			// -1 divided by positive infinity is negative zero, giving the perpendicular a slope
			// of zero.
			_slopeInverse = -1f/_slope;
			_yInterceptInverse = float.PositiveInfinity;
		}
		else if (Math.Abs(_startPoint.y - _endPoint.y) < EQUALS_TOLERANCE)
		{
			_slope = 0f;
			_yIntercept = _startPoint.y;
			_slopeInverse = float.NegativeInfinity;
			_yInterceptInverse = 0;
		}
		else
		{
			_slope = (_startPoint.y - _endPoint.y)/(_startPoint.x - _endPoint.x);
			_yIntercept = _startPoint.y - _slope*_startPoint.x;
			_slopeInverse = -1f/_slope;
			_yInterceptInverse = _startPoint.y - _slopeInverse*_startPoint.x;
		}
	}

	public float FindX(float y)
	{
		if (Math.Abs(_startPoint.x - _endPoint.x) < EQUALS_TOLERANCE)
		{
			return _startPoint.x;
		}
		return (y - _yIntercept)/_slope;
	}

	public float FindY(float x)
	{
		if (Math.Abs(_startPoint.y - _endPoint.y) < EQUALS_TOLERANCE)
		{
			return _startPoint.y;
		}
		return _slope*x + _yIntercept;
	}

	public void DisplayEquation()
	{
		Debug.Log(
			"y = " + _slope.ToString(CultureInfo.InvariantCulture) + "x + " + _yIntercept.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Sign of the cross product of start→end with end→point. Example: start (0,0), end (1,0):
	/// point (1,1) gives -1, Anticlockwise (left of the direction); point (1,-1) gives +1,
	/// Clockwise.
	/// </summary>
	public IntersectionType OrientationTo(Vector2 point)
	{
		var orientation = (_endPoint.y - _startPoint.y)*(point.x - _endPoint.x) -
		                  (_endPoint.x - _startPoint.x)*(point.y - _endPoint.y);
		if (Math.Abs(orientation) < EQUALS_TOLERANCE)
		{
			return IntersectionType.Collinear;
		}
		if (0 < orientation)
		{
			return IntersectionType.Clockwise;
		}
		return IntersectionType.Anticlockwise;
	}

	/// <summary>
	/// Checks only the bounding box; Intersects calls it after a Collinear result, where the box
	/// test places the point on the segment.
	/// </summary>
	public bool IsOnSegment(Vector2 point)
	{
		if (point.x <= Mathf.Max(_startPoint.x, _endPoint.x) &&
		    point.x >= Mathf.Min(_startPoint.x, _endPoint.x) &&
		    point.y <= Mathf.Max(_startPoint.y, _endPoint.y) &&
		    point.y >= Mathf.Min(_startPoint.y, _endPoint.y))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Segments cross when each one's endpoints lie on opposite sides of the other. Touching and
	/// overlapping cases fall to the collinear checks, which count an endpoint lying on the other
	/// segment.
	/// </summary>
	public bool Intersects(Line line)
	{
		var p1 = GetStartPoint();
		var q1 = GetEndPoint();
		var p2 = line.GetStartPoint();
		var q2 = line.GetEndPoint();
		var o1 = OrientationTo(p2);
		var o2 = OrientationTo(q2);
		var o3 = line.OrientationTo(p1);
		var o4 = line.OrientationTo(q1);

		if (o1 != o2 && o3 != o4)
		{
			return true;
		}
		if (o1 == IntersectionType.Collinear && IsOnSegment(p2))
		{
			return true;
		}
		if (o2 == IntersectionType.Collinear && IsOnSegment(q2))
		{
			return true;
		}
		if (o3 == IntersectionType.Collinear && line.IsOnSegment(p1))
		{
			return true;
		}
		if (o4 == IntersectionType.Collinear && line.IsOnSegment(q1))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Reports only whether the infinite lines meet strictly inside the argument's segment; this
	/// segment's range is ignored.
	/// </summary>
	public bool IntersectsSegmentOnFullLine(Line line)
	{
		var intersection = GetLineIntersection(line);
		return intersection.onLine2;
	}

	public LineIntersection GetLineIntersection(Line line)
	{
		return GetLineIntersection(this, line);
	}

	public float GetSlope()
	{
		return _slope;
	}

	/// <summary>
	/// Edge crossings from rect.ToLines count first; the containment check covers a segment wholly
	/// inside, which crosses no edge.
	/// </summary>
	public bool Intersects(Rect rect)
	{
		var lines = rect.ToLines();
		if (lines.Any(Intersects))
		{
			return true;
		}

		return rect.Contains(_startPoint) || rect.Contains(_endPoint);
	}

	public static bool operator ==(Line lineA, Line lineB)
	{
		if (ReferenceEquals(lineA, lineB))
		{
			return true;
		}
		if (ReferenceEquals(lineA, null) || ReferenceEquals(lineB, null))
		{
			return false;
		}

		return lineA.GetStartPoint().CompareTo(lineB.GetStartPoint()) &&
		       lineA.GetEndPoint().CompareTo(lineB.GetEndPoint());
	}

	public static bool operator !=(Line a, Line b)
	{
		return !(a == b);
	}

	/// <summary>
	/// Requires the exact runtime type, then compares all six stored fields, including cached
	/// slopes, with exact float equality.
	/// </summary>
	public override bool Equals(object theObject)
	{
		if (ReferenceEquals(null, theObject))
		{
			return false;
		}
		if (ReferenceEquals(this, theObject))
		{
			return true;
		}
		if (theObject.GetType() != GetType())
		{
			return false;
		}
		return Equals((Line) theObject);
	}

	protected bool Equals(Line line)
	{
		return _endPoint.Equals(line._endPoint) && _slope.Equals(line._slope) &&
		       _slopeInverse.Equals(line._slopeInverse) && _startPoint.Equals(line._startPoint) &&
		       _yIntercept.Equals(line._yIntercept) && _yInterceptInverse.Equals(line._yInterceptInverse);
	}

	/// <summary>
	/// Atan2 gets dX before dY, so degrees run from +y toward +x: direction (0,1) gives 0, (1,0)
	/// gives 90.
	/// </summary>
	public Angle GetAngle()
	{
		var dY = _endPoint.y - _startPoint.y;
		var dX = _endPoint.x - _startPoint.x;

		var tangent = Mathf.Atan2(dX, dY)*Mathf.Rad2Deg;
		return new Angle(tangent);
	}

	private LineIntersection GetLineIntersection(Line line1, Line line2)
	{
		return GetLineIntersection(
			line1.GetStartPoint().x, line1.GetStartPoint().y, line1.GetEndPoint().x, line1.GetEndPoint().y,
			line2.GetStartPoint().x, line2.GetStartPoint().y, line2.GetEndPoint().x, line2.GetEndPoint().y);
	}

	private LineIntersection GetLineIntersection(float line1StartX, float line1StartY, float line1EndX, float line1EndY,
		float line2StartX, float line2StartY, float line2EndX, float line2EndY)
	{
		var result = new LineIntersection();

		var denominator = ((line2EndY - line2StartY)*(line1EndX - line1StartX)) -
		                  ((line2EndX - line2StartX)*(line1EndY - line1StartY));
		if (Math.Abs(denominator) < 0.001f)
		{
			return result;
		}

		var numerator1 = ((line1StartY - line2StartY)*(line2EndX - line2StartX)) -
		                 ((line1StartX - line2StartX)*(line2EndY - line2StartY));
		var numerator2 = ((line1StartY - line2StartY)*(line1EndX - line1StartX)) -
		                 ((line1StartX - line2StartX)*(line1EndY - line1StartY));

		numerator1 = numerator1/denominator;
		numerator2 = numerator2/denominator;

		result.x = line1StartX + numerator1*(line1EndX - line1StartX);
		result.y = line1StartY + numerator1*(line1EndY - line1StartY);

		if (numerator1 > 0 && numerator1 < 1)
		{
			result.onLine1 = true;
		}

		if (numerator2 > 0 && numerator2 < 1)
		{
			result.onLine2 = true;
		}

		return result;
	}

	public Vector2 GetPointFromStartPoint(float distance)
	{
		// Scales the direction vector and adds it to the start point. Distance
		// is a fraction of the segment, not a length.
		return _startPoint + (_endPoint - _startPoint)*distance;
	}

	/// <summary>
	/// Uses the infinite line, so (0,0)-(2,2) accepts (5,5); the tolerance applies to the vertical
	/// gap only.
	/// </summary>
	public bool IsPointOnLine(Vector2 point)
	{
		var start = _startPoint;
		var end = _endPoint;
		var slope = (end.y - start.y)/(end.x - start.x);
		var intercept = start.y - (slope*start.x);
		return Mathf.Abs(point.y - ((slope*point.x) + intercept)) < 0.001f;
	}

	public enum IntersectionType
	{
		Collinear = 0,
		Clockwise = 1,
		Anticlockwise = 2
	}

	/// <summary>
	/// t is the fraction along a→b and rr along r0→r1, both inclusive of 0 and 1. denom equals
	/// their shared divisor, so near-parallel input returns null before dividing.
	/// </summary>
	public static Vector2? lineSegmentIntersection(Vector2 r0, Vector2 r1, Vector2 a, Vector2 b)
	{
		var r = new Line(r0, r1);
		var ls = new Line(a, b);

		const float tol = 0.001f;
		float denom;
		denom = ((ls.GetEndPoint().y - ls.GetStartPoint().y)*(r.GetEndPoint().x - r.GetStartPoint().x)) -
		        ((ls.GetEndPoint().x - ls.GetStartPoint().x)*(r.GetEndPoint().y - r.GetStartPoint().y));
		if (Math.Abs(denom) < tol)
		{
			return null;
		}

		var delta = r1 - r0;
		var q = b - a;
		var t = ((-delta.y*(r0.x - a.x)) + (delta.x*(r0.y - a.y)))/((-q.x*delta.y) + (delta.x*q.y));
		var rr = ((q.x*(r0.y - a.y)) - (q.y*(r0.x - a.x)))/((-q.x*delta.y) + (delta.x*q.y));

		if ((t >= 0) && (t <= 1) && (rr >= 0) && (rr <= 1))
		{
			return new Vector2((r0.x + (rr*delta.x)), (r0.y + (rr*delta.y)));
		}

		return null;
	}

	/// <summary>
	/// Treats this line as a ray from start through end and the argument as a segment, recorded in
	/// LineSegment.
	/// </summary>
	public IntersectionData LineAsRayIntersectsLineSegment(Line line)
	{
		var intersectionData = RayToLineSegment(GetStartPoint().x, GetStartPoint().y, GetEndPoint().x, GetEndPoint().y,
			line.GetStartPoint().x,
			line.GetStartPoint().y, line.GetEndPoint().x, line.GetEndPoint().y);
		intersectionData.LineSegment = line;
		return intersectionData;
	}

	/// <summary>
	/// Rejects equal slopes first, then stores r along the ray and s along the segment.
	/// IntersectionPoint is set only for r &gt;= 0, unbounded past the end point, and s within
	/// 0..1.
	/// </summary>
	private IntersectionData RayToLineSegment(float x1_, float y1_, float x2_, float y2_, float x3_, float y3_,
		float x4_,
		float y4_)
	{
		var returnField = new IntersectionData();
		var y2_y1_x2_x1_ = (y2_ - y1_)/(x2_ - x1_);
		var y4_y3_x4_x3_ = (y4_ - y3_)/(x4_ - x3_);
		if (Math.Abs(y2_y1_x2_x1_ - y4_y3_x4_x3_) <= 0.001f)
		{
			//no intersection
			return returnField;
		}
		var x2_x1_ = x2_ - x1_;
		var y4_y3_ = y4_ - y3_;
		var x4_x3_ = x4_ - x3_;
		var y2_y1_ = y2_ - y1_;
		var denominator = (x2_x1_*y4_y3_) - (y2_y1_*x4_x3_);
		var y1_y3_ = y1_ - y3_;
		var x1_x3_ = x1_ - x3_;
		if (Math.Abs(denominator) <= 0.001f)
		{
			//no intersection
			return returnField;
		}
		var r = ((y1_y3_*x4_x3_) - (x1_x3_*y4_y3_))/denominator;
		var s = ((y1_y3_*x2_x1_) - (x1_x3_*y2_y1_))/denominator;
		returnField.r = r;
		returnField.s = s;
		if (r >= 0 && s >= 0 && s <= 1)
		{
			returnField.IntersectionPoint = new Vector2(x1_ + (r*x2_x1_),
				y1_ + (r*y2_y1_));
		}
		return returnField;
	}
}
