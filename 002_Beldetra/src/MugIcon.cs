/*
 * Inventory icon with an empty and a full sprite pair. SetFillIcon and SetEmptyIcon change the
 * shown image and the active and deactivated sprites together.
 */
using UnityEngine;
using UnityEngine.UI;

public class MugIcon : ItemIcon
{
	public Image ActiveImage;
	public Sprite Empty;
	public Sprite EmptyDeactive;
	public Sprite Full;
	public Sprite FullDeactive;

	public void SetFillIcon()
	{
		ActiveImage.sprite = Full;
		ActiveIconSprite = Full;
		DeactivatedIconSprite = FullDeactive;
	}

	public void SetEmptyIcon()
	{
		ActiveImage.sprite = Empty;
		ActiveIconSprite = Empty;
		DeactivatedIconSprite = EmptyDeactive;
	}
}
