/*
 * Places the character's feet on the ground during Unity's IK pass. On each OnAnimatorIK call, it
 * casts a ray down from just above each foot bone. The foot target becomes the hit point raised
 * slightly, and the rotation aligns with the surface normal. Both are applied with weights read
 * from the animator's LeftFootIK and RightFootIK float parameters. When a ray misses, that foot
 * keeps its animated position and rotation. The animator comes from the injected player, so
 * ThePlayer must be set before the first IK pass.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using Beldetra.Player.Move;

public class PlayerMoveFootIK : View
{
	/// <summary>
	/// This lift starts the ray above ground the foot may already be touching.
	/// </summary>
	private Vector3 collisionOffset = new Vector3(0f, 0.2f, 0f);

	/// <summary>
	/// This lift is added to the hit point, so the foot target sits 0.05 above the surface.
	/// </summary>
	private Vector3 positionOffset = new Vector3(0f, 0.05f, 0f);

	private Vector3 leftFootTarget = Vector3.zero;

	private Vector3 rightFootTarget = Vector3.zero;

	private Quaternion leftFootRotTarget = Quaternion.identity;

	private Quaternion rightFootRotTarget = Quaternion.identity;

	[Inject]
	public IPlayerMoveMono ThePlayer { get; set; }

	private Animator anim
	{
		get
		{
			return ThePlayer.TheUnityAnimator;
		}
	}

	private float LeftFootWeight
	{
		get
		{
			return ThePlayer.TheUnityAnimator.GetFloat("LeftFootIK");
		}
	}

	private float RightFootWeight
	{
		get
		{
			return ThePlayer.TheUnityAnimator.GetFloat("RightFootIK");
		}
	}

	private Transform LeftFoot
	{
		get
		{
			return anim.GetBoneTransform(HumanBodyBones.LeftFoot);
		}
	}

	private Transform RightFoot
	{
		get
		{
			return ThePlayer.TheUnityAnimator.GetBoneTransform(HumanBodyBones.RightFoot);
		}
	}

	private void RecalculateIKPositions()
	{
		RaycastHit hitInfo = default(RaycastHit);
		// A mask value of 1 selects only layer 0, so the ray ignores colliders on every other
		// layer.
		LayerMask layerMask = 1;
		// The ray starts 0.2 above the foot and is 2 units long, so it finds ground up to 1.8
		// below the foot.
		if (Physics.Raycast(LeftFoot.position + collisionOffset, Vector3.down, out hitInfo, 2f, (int)layerMask))
		{
			leftFootTarget = hitInfo.point + positionOffset;
			Debug.DrawLine(LeftFoot.position + collisionOffset, hitInfo.point, Color.red);
			// Removing the normal component from the foot's forward projects it onto the surface
			// plane. This keeps the foot's heading while its up follows the normal.
			leftFootRotTarget = Quaternion.LookRotation(Vector3.Exclude(hitInfo.normal, LeftFoot.forward), hitInfo.normal);
		}
		else
		{
			Debug.Log("L: No Hit");
			leftFootTarget = LeftFoot.position;
			leftFootRotTarget = LeftFoot.rotation;
		}
		if (Physics.Raycast(RightFoot.position + collisionOffset, Vector3.down, out hitInfo, 2f, (int)layerMask))
		{
			rightFootTarget = hitInfo.point + positionOffset;
			rightFootRotTarget = Quaternion.LookRotation(Vector3.Exclude(hitInfo.normal, RightFoot.forward), hitInfo.normal);
		}
		else
		{
			Debug.Log("R: No Hit");
			rightFootTarget = RightFoot.position;
			rightFootRotTarget = RightFoot.rotation;
		}
	}

	/// <summary>
	/// Targets are recomputed on each pass so they track the current animated pose. A weight of 0
	/// leaves that foot's animation unchanged.
	/// </summary>
	private void OnAnimatorIK(int layerIndex)
	{
		RecalculateIKPositions();
		anim.SetIKPositionWeight(AvatarIKGoal.LeftFoot, LeftFootWeight);
		anim.SetIKPositionWeight(AvatarIKGoal.RightFoot, RightFootWeight);
		anim.SetIKPosition(AvatarIKGoal.LeftFoot, leftFootTarget);
		anim.SetIKPosition(AvatarIKGoal.RightFoot, rightFootTarget);
		anim.SetIKRotationWeight(AvatarIKGoal.LeftFoot, LeftFootWeight);
		anim.SetIKRotationWeight(AvatarIKGoal.RightFoot, RightFootWeight);
		anim.SetIKRotation(AvatarIKGoal.LeftFoot, leftFootRotTarget);
		anim.SetIKRotation(AvatarIKGoal.RightFoot, rightFootRotTarget);
	}
}
