/*
 * Builds the FrogIcon from this object's RectTransform and Image and the six sprites set on the
 * component, starting in the plain look. The sprite references are copied into the icon at Init,
 * so assigning these fields afterwards does not change the icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrogIconId : ItemIconId
{
    public Sprite Normal;
    public Sprite NormalInactive;
    public Sprite Cheddar;
    public Sprite CheddarInactive;
    public Sprite Swiss;
    public Sprite SwissInactive;

    public override void Init()
    {
        Icon = new FrogIcon()
        {
            TheRectTransform = GetComponent<RectTransform>(),
            ActiveImage = GetComponent<Image>(),

            ActiveIconSprite = Normal,
            DeactivatedIconSprite = NormalInactive,
            Normal = Normal,
            NormalInactive = NormalInactive,
            Cheddar = Cheddar,
            CheddarInactive = CheddarInactive,
            Swiss = Swiss,
            SwissInactive = SwissInactive
        };
    }
}
