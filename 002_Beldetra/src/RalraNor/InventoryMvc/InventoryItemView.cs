/*
 * Holds scene references to an item's transform, object and icon.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class InventoryItemView : View
	{
		public Transform ItemTransform;
		public GameObject ItemGameObject;
		public Transform IconTransform;
	}
}
