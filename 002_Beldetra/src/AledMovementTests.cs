/*
 * Manual scene harness for watching how the mover's yaw changes during a turn animation. Start
 * finds the mover and creates a destination object before its first yield, so both exist by the
 * first Update. Each frame, Update moves the destination onto the mover with the yaw given by
 * angle. Pressing L resets the mover to a fixed pose, starts the helper's auto-positioning
 * coroutine toward the destination, and appends a fresh curve. While the turning state plays, the
 * ShouldTurn_ flag is cleared every frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calratec.Extensions;
using Beldetra.Common;
using UnityEngine;

public class AledMovementTests : MonoBehaviour
{
	/// <summary>
	/// Set in Start and dereferenced by every other method.
	/// </summary>
	AledMoverId _aled;

	/// <summary>
	/// Text log with one line per sample: time, value, in tangent and out tangent. It is reset to
	/// empty whenever a new curve starts.
	/// </summary>
	string _curveStr;

	/// <summary>
	/// Target for the turn, created at runtime; it shares the mover's position and differs only in
	/// yaw.
	/// </summary>
	Transform _destination;

	/// <summary>
	/// Yaw in degrees against normalized animation time, rising from about 0.23 to 145.06 at the
	/// last key.
	/// </summary>
	public AnimationCurve actorCurve = new AnimationCurve()
	{
		keys = new Keyframe[]
		{
			new Keyframe(0.05454545f,0.2338779f, 0f, 0f),
			new Keyframe(0.1636364f,6.207866f, 54.76155f, 54.76155f),
			new Keyframe(0.2454546f,21.39628f, 185.6362f, 185.6362f),
			new Keyframe(0.3f,35.55748f, 259.6221f, 259.6221f),
			new Keyframe(0.3545454f,49.95686f, 263.989f, 263.989f),
			new Keyframe(0.4090908f,62.9322f, 237.8815f, 237.8815f),
			new Keyframe(0.4909089f,79.35191f, 200.6856f, 200.6856f),
			new Keyframe(0.5454543f,94.83333f, 283.826f, 283.826f),
			new Keyframe(0.5999997f,109.8854f, 275.9556f, 275.9556f),
			new Keyframe(0.6409088f,118.6786f, 214.945f, 214.945f),
			new Keyframe(0.7227269f,133.8295f, 185.1772f, 185.1772f),
			new Keyframe(0.7772723f,140.3233f, 119.054f, 119.054f),
			new Keyframe(0.8318177f,143.5026f, 58.2865f, 58.2865f),
			new Keyframe(0.8999994f,144.8548f, 19.83166f, 19.83166f),
			new Keyframe(0.9818175f,145.0596f, 2.503529f, 2.503529f)
		}
	};

	/// <summary>
	/// A similar profile scaled to end near 1; for example 0.2338779 / 145.0596 ≈ 0.0016123, which
	/// is its first value.
	/// </summary>
	public AnimationCurve normalizedActorCurve = new AnimationCurve()
	{
		keys = new Keyframe[]
		{
			new Keyframe(0.05454545f,0.001612288f, 0f, 0f),
			new Keyframe(0.1090909f,0.01125769f, 0.1768324f, 0.1768324f),
			new Keyframe(0.1772727f,0.0554015f, 0.6474425f, 0.6474425f),
			new Keyframe(0.2454546f,0.1474999f, 1.350777f, 1.350777f),
			new Keyframe(0.2863636f,0.2197825f, 1.766909f, 1.766909f),
			new Keyframe(0.340909f,0.3200427f, 1.838106f, 1.838106f),
			new Keyframe(0.4090908f,0.4338368f, 1.668982f, 1.668982f),
			new Keyframe(0.4636362f,0.5125762f, 1.443555f, 1.443555f),
			new Keyframe(0.5181816f,0.5966321f, 1.541026f, 1.541026f),
			new Keyframe(0.572727f,0.7083558f, 2.048271f, 2.048271f),
			new Keyframe(0.6409088f,0.818137f, 1.610126f, 1.610126f),
			new Keyframe(0.6954542f,0.8836877f, 1.201764f, 1.201764f),
			new Keyframe(0.7499996f,0.9487981f, 1.193691f, 1.193691f),
			new Keyframe(0.7909086f,0.9745566f, 0.6296515f, 0.6296515f),
			new Keyframe(0.8590904f,0.9945831f, 0.2937232f, 0.2937232f),
			new Keyframe(0.9272721f,0.9996375f, 0.07413148f, 0.07413148f),
			new Keyframe(0.9681812f,1.000008f, 0.009066935f, 0.009066935f)
		}
	};

	/// <summary>
	/// One curve per L press; resolveCurve writes into the last entry, so the list must be
	/// non-empty or Last() throws.
	/// </summary>
	public List<AnimationCurve> Curves = new List<AnimationCurve>();

	/// <summary>
	/// Target yaw in degrees, reapplied to the destination every frame, so Inspector edits take
	/// effect on the next turn.
	/// </summary>
	public float angle = 90f;

	IEnumerator Start()
	{
		// These run synchronously up to the first yield, so they finish before the first Update.
		_aled = Finder.FindMe<AledMoverId>();
		_destination = new GameObject("<test destination>").transform;

		yield return new WaitForEndOfFrame();
	}

	void Update()
	{
		// Refreshed every frame so the destination follows the mover and picks up any change to
		// angle.
		correctlySetDestination();

		if(Input.GetKeyDown(KeyCode.L))
		{
			startTurn();
		}

		if (Input.GetKeyDown(KeyCode.P))
		{
		}

		onceTurnResovle();
	}

	void correctlySetDestination()
	{
		_destination.position = _aled.transform.position;
		_destination.rotation  = (new Vector3(0f,angle,0f)).ToQuaternion();
	}

	void startTurn()
	{
		// The pose is reset first so every turn starts from the same transform, then positioning
		// starts, then a new curve is opened for samples.
		setAledToInitialTransform();
		startTurnPositioning();
		initializeCurve();
	}

	void initializeCurve()
	{
		AnimationCurve curve = new AnimationCurve();
		Curves.Add(curve);
		_curveStr = string.Empty;
	}

	void startTurnPositioning()
	{
		StartCoroutine(_aled._helper.AutoPositionPlayerTask(_destination));
	}

	void setAledToInitialTransform()
	{
		_aled.SetPosition(new Vector3(86f, 7.2f, 29f));
		_aled.SetRotation(Vector3.zero.ToQuaternion());
	}

	void onceTurnResovle()
	{
		if(!_aled.TheAledAnimator.IsInTurningAnimaiton())
		{
			return;
		}

		// Runs every frame while the turning state is active, so the flag is cleared as soon as
		// that state is entered.
		_aled.TheAnimatorParams.ShouldTurn_ = false;
	}

	void resolveCurve()
	{
		if(!_aled.TheAledAnimator.IsInTurningAnimaiton())
		{
			return;
		}

		float normTime = _aled.TheAledAnimator.GetNormTime();
		// Divides by the last value of actorCurve; for example a yaw of 72.53 degrees gives about
		// 0.5.
		float y = _aled.transform.eulerAngles.y  / 145.0596f;

		var lastCurve = Curves.Last();
		lastCurve.AddKey(normTime, y);
		// Relies on normTime increasing between samples, so the new key is the last one in time
		// order and its computed tangents can be logged.
		var key = lastCurve.keys[lastCurve.keys.Length-1];
	
		_curveStr += "{0}f,{1}f,{2}f,{3}f\n".format(normTime, y,key.inTangent,key.outTangent);
	}
}
