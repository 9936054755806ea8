/*
 * Builds the rubber glove's GloveIcon from this object's Image and a deactivated-icon Image found
 * from it. It also passes the four size sprites so the icon can later switch between small and
 * large.
 */
using UnityEngine;


using Beldetra.Common;
using UnityEngine.UI;

public class RubberGloveIcon : ItemIconId
{
    public Sprite Small;
    public Sprite Large;
    public Sprite SmallDeactive;
    public Sprite LargeDeactive;

    public override void Init()
    {
        Image image = null;
        Sprite activeSprite = null;

        // When no deactivated icon Id or Image is found, DeactiveImage and DeactivatedIconSprite
        // stay null; activeSprite actually holds the deactivated image's current sprite.
        ItemDeactivatedIconId deactiveIconId = this.FindId<ItemDeactivatedIconId>();
        if (deactiveIconId != null)
        {
            image = deactiveIconId.FindMe<Image>();

            if (image != null)
            {
                activeSprite = image.sprite;
            }
        }

        Icon = new GloveIcon()
        {
            TheRectTransform = GetComponent<RectTransform>(),
            ActiveImage = this.FindMe<Image>(),
            ActiveIconSprite = this.FindMe<Image>().sprite,
            DeactivatedIconSprite = activeSprite,
            DeactiveImage = image,
            Small = Small,
            Large = Large,
            SmallDeactive = SmallDeactive,
            LargeDeactive = LargeDeactive
        };
    }
}
