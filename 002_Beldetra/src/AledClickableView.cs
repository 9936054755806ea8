/*
 * Moves this clickable item view onto FollowTarget's position each frame.
 */
using Beldetra.Common;
using UnityEngine;

public class AledClickableView : ItemClickableView
{
	public Transform FollowTarget;

	void Update ()
	{
		transform.position = FollowTarget.position;
	}
}
