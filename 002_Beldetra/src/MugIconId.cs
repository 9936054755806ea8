/*
 * Builds a MugIcon from this object's RectTransform, Image and four sprites; the icon starts with
 * the empty pair shown and active.
 */
using UnityEngine;
using UnityEngine.UI;

public class MugIconId : ItemIconId
{
	public Sprite empty;
	public Sprite emptyDeactive;
	public Sprite full;
	public Sprite fullDeactive;

	public override void Init()
	{
		Icon = new MugIcon
		{
			TheRectTransform = GetComponent<RectTransform>(),
			ActiveImage = GetComponent<Image>(),

			ActiveIconSprite = empty,
			DeactivatedIconSprite = emptyDeactive,

			Empty = empty,
			EmptyDeactive = emptyDeactive,
			Full = full,
			FullDeactive = fullDeactive
		};
	}
}
