/*
 * ItemIconId.Init packs its own RectTransform and Image sprite into an ItemIcon. It also adds the
 * sprite of the ItemDeactivatedIconId's Image when both that id and its Image are found; otherwise
 * DeactivatedIconSprite stays null.
 */
using Beldetra.Common;
using UnityEngine;
using UnityEngine.UI;

public class ItemIcon
{
    public RectTransform TheRectTransform;
    public Sprite ActiveIconSprite;
    public Sprite DeactivatedIconSprite;
}

public class ItemIconId : Id
{
    public ItemIcon Icon;

    public override void Init()
    {
        ItemDeactivatedIconId deactivatedIconId = this.FindId<ItemDeactivatedIconId>();
        Sprite deactivatedSprite = null;

        if (deactivatedIconId != null)
        {
            Image deactiveImage = deactivatedIconId.FindMe<Image>();
            if (deactiveImage != null)
            {
                deactivatedSprite = deactiveImage.sprite;
            }
        }

        Icon = new ItemIcon
        {
            TheRectTransform = GetComponent<RectTransform>(),
            ActiveIconSprite = this.FindMe<Image>().sprite,
            DeactivatedIconSprite = deactivatedSprite
        };
    }
}
