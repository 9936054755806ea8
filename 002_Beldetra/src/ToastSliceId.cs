/*
 * Releases a toast slice: each transform under it, its own and inactive ones included, is moved
 * under the root, has its renderer enabled and is snapped to FinalPosition.
 */
using UnityEngine;
using Beldetra;
using Beldetra.Common;

public class ToastSliceId : Id 
{ 
	public Transform FinalPosition;
	public void UnparentToast()
	{
		var bits = GetComponentsInChildren<Transform> (true);
		foreach (var bit in bits)
		{
			bit.parent = Finder.GetRoot ().transform;
			bit.GetComponent<Renderer> ().enabled = true;
			bit.position = FinalPosition.position;
			bit.rotation = FinalPosition.rotation;
		}
	}
}
