/*
 * Builds a RecordIcon for this UI object. The deactivated sprite comes from an
 * ItemDeactivatedIconId's Image when both are found, and stays null otherwise. The active sprite
 * is whatever this object's Image currently shows.
 */
using UnityEngine;
using UnityEngine.UI;
using Beldetra.Common;

public class RecordIconId : ItemIconId 
{
    public Sprite ASide;
    public Sprite BSide;

    public override void Init()
    {
        var deactivated = this.FindId<ItemDeactivatedIconId>();
        Sprite deactivatedSprite = null;

        if (deactivated != null)
        {
            var image = deactivated.FindMe<Image>();
            if (image != null)
            {
                deactivatedSprite = image.sprite;
            }
        }

        // The icon starts on the Image's current sprite until SetToASide or SetToBSide is called.
        Icon = new RecordIcon()
        {
            TheRectTransform = GetComponent<RectTransform> (),
            ActiveImage = this.FindMe<Image> (),
            ActiveIconSprite = this.FindMe<Image> ().sprite,
            DeactivatedIconSprite = deactivatedSprite,
            ASide = ASide,
            BSide = BSide
        };
    }
}
