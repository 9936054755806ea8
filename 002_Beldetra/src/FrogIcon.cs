/*
 * Switches a frog icon between plain, cheddar and swiss looks, each with an active and an inactive
 * sprite. Every method sets the shown Image at once and stores the matching pair in
 * ActiveIconSprite and DeactivatedIconSprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrogIcon : ItemIcon
{
    public Image ActiveImage;

    public Sprite Normal;
    public Sprite NormalInactive;
    public Sprite Cheddar;
    public Sprite CheddarInactive;
    public Sprite Swiss;
    public Sprite SwissInactive;

    public void Reset()
    {
        ActiveImage.sprite = Normal;
        ActiveIconSprite = Normal;
        DeactivatedIconSprite = NormalInactive;
    }

    public void MakeCheddar()
    {
        ActiveImage.sprite = Cheddar;
        ActiveIconSprite = Cheddar;
        DeactivatedIconSprite = CheddarInactive;

    }

    public void MakeSwiss()
    {
        ActiveImage.sprite = Swiss;
        ActiveIconSprite = Swiss;
        DeactivatedIconSprite = SwissInactive;
    }
}
