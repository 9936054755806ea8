/*
 * Item icon with A-side and B-side sprites; each setter updates both the shown image and
 * ActiveIconSprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecordIcon : ItemIcon 
{
    public Image ActiveImage;

    public Sprite BSide;
    public Sprite ASide;

    public void SetToASide()
    {
        ActiveImage.sprite = ASide;
        ActiveIconSprite = ASide;
    }

    public void SetToBSide()
    {
        ActiveImage.sprite = BSide;
        ActiveIconSprite = BSide;
    }
}
