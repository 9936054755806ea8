/*
 * Generic step helper for a door, where T is the door's id component and U is its DoorItem type;
 * every query fetches the item again through GetItem. The steps can change the door's trigger
 * name, assert the open-then-idle animation, and read either end of the door's OffLink.
 */
using System.Collections;
using AssertionExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class DoorSteps<T, U> : ItemSteps where T : DoorItemId<U>
	                                      where U : DoorItem
{
	private readonly MonoBehaviour _host;

	public DoorSteps(MonoBehaviour host)
	{
		_host = host;
	}

	public override StandardItem GetItem()
	{
		return GetItem<T>();
	}

	public DoorItem GetDoorItem()
	{
		// Returns null if the item found is not a DoorItem.
		return GetItem() as DoorItem;
	}

	public IEnumerator GivenDoorIsNotInTutorialMode()
	{
		GetDoorItem().TriggerName = "Door";
		yield return null;
	}

	public IEnumerator ThenTheDoorShouldOpenAndClose()
	{
		var doorSignals = new DoorAnimatorSignals();
		// Open must be entered within 3, then Idle within 5; a fresh reader is built for each
		// check.
		yield return GetAnimatorReader().AssertStateEntered(doorSignals.BaseLayer_Open, 3f).ToCoroutine(_host);
		yield return GetAnimatorReader().AssertStateEntered(doorSignals.BaseLayer_Idle, 5f).ToCoroutine(_host);
	}

	public Transform GetEndTransform()
	{
		return GetDoorItem().OffLink.endTransform;
	}

	public Transform GetStartTransform()
	{
		return GetDoorItem().OffLink.startTransform;
	}

	public Vector3 GetStartPositionFromFinal(Transform startPosition)
	{
		// Any transform other than the link's end maps to the start position; passing the start
		// transform or an unrelated one both give the start.
		return startPosition != GetDoorItem().OffLink.endTransform
											? GetDoorItem().OffLink.startTransform.position
											: GetDoorItem().OffLink.endTransform.position;
	}

	public Vector3 GetEndPositionFromFinal(Transform endPosition)
	{
		// The reverse mapping: passing the end transform gives the start position, and anything
		// else gives the end position.
		return endPosition != GetDoorItem().OffLink.endTransform
											? GetDoorItem().OffLink.endTransform.position
											: GetDoorItem().OffLink.startTransform.position;
	}
}
