using System;
using Beldetra.ItemCollector;
using Player;
using UnityEngine;
using UnityEngine.UI;

namespace Beldetra.Tests
{
	using Camera = UnityEngine.Camera;

	/// <summary>
	/// Items as a level holds them, built under its bootstrap.
	/// </summary>
	public static class Items
	{
		/// <summary>
		/// A standard item: its id with its display text and the objects its factory finds under
		/// it; it stands four metres ahead of the player, its spot to walk to one metre before it.
		/// </summary>
		public static T Standard<T>(GameObject scene, string name, Action<GameObject> parts = null) where T : ItemId
		{
			return Level.Add<T>(name, scene, id =>
			{
				GameObject go = id.gameObject;
				go.transform.position = Level.Player.transform.position + 4f * Vector3.forward;
				Level.Add("ItemTransform", go, typeof(ItemTransformId));
				Level.Add("ItemDestination", go, typeof(ItemDestinationId)).transform.position = Level.Player.transform.position + 3f * Vector3.forward;
				Level.Add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId)).tag = "InteractiveItem";
				Level.Add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
				id.DisplayText = Scenes.Text(name.ToUpper());
				if (parts != null)
				{
					parts(go);
				}
			}, typeof(Animator), typeof(HighlightingSystem.Highlighter));
		}

		/// <summary>
		/// An item the player can carry: a standard item with its render, the pivots it moves
		/// between and its inventory icon.
		/// </summary>
		public static T Grab<T, TIcon>(GameObject scene, string name, Action<GameObject> parts = null) where T : ItemId where TIcon : ItemIconId
		{
			return Standard<T>(scene, name, go =>
			{
				Level.Add("ItemRender", go, typeof(ItemRenderId));
				GameObject pivots = Level.Add("PivotArea", go);
				Level.Add("ActivePivot", pivots, typeof(ItemActivePivotId));
				pivots.AddComponent<ItemPivotAreaId>();
				Level.Add("Icon", go, typeof(RectTransform), typeof(Image), typeof(TIcon));
				Level.Add("ExaminePivot", go).AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
				if (parts != null)
				{
					parts(go);
				}
			});
		}

		/// <summary>
		/// English's mug, with its tea and the pivot it takes when picked up full.
		/// </summary>
		public static EnglishMugItemId Mug(GameObject scene)
		{
			return Grab<EnglishMugItemId, MugIconId>(scene, "EnglishMug", go =>
			{
				Level.Add("FullPickupPivot", go, typeof(MugEnglishPickupFullPivotId));
				go.GetComponent<EnglishMugItemId>().TeaRenderer = Level.Add<MeshRenderer>("Tea", go);
			});
		}
	}
}
