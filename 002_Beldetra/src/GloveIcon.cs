/*
 * Keeps a glove inventory icon's shown images and its base-class sprite fields in step: each
 * setter swaps the active and deactivated art as a pair, so small and large sprites never end up
 * mixed.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

public class GloveIcon : ItemIcon
{
    public Image ActiveImage;
    public Image DeactiveImage;

    public Sprite Small;
    public Sprite Large;
    public Sprite SmallDeactive;
    public Sprite LargeDeactive;

    public void SetToSmall()
    {
        ActiveImage.sprite = Small;
        ActiveIconSprite = Small;

        DeactivatedIconSprite = SmallDeactive;
        DeactiveImage.sprite = SmallDeactive;
    }

    public void SetToLarge()
    {
        ActiveImage.sprite = Large;
        ActiveIconSprite = Large;

        DeactivatedIconSprite = LargeDeactive;
        DeactiveImage.sprite = LargeDeactive;
    }
}
