/*
 * Builds the controller's inventory icon. The deactivated sprite is taken from the Image of a
 * found ItemDeactivatedIconId, and it stays null when either the id or the Image is missing. The
 * active sprite starts as whatever the icon's own Image shows. SetToNoBats and AddBatteries swap
 * only the shown and active sprites, so the deactivated sprite never changes.
 */
using Beldetra.Common;
using UnityEngine;
using UnityEngine.UI;

public class ControllerIconId : ItemIconId
{
    public Sprite _NoBatteries;
    public Sprite _WithBatteries;
    public override void Init()
    {
        Sprite backgeActive = null;
        ItemDeactivatedIconId deactivatedIconId = this.FindId<ItemDeactivatedIconId>();
        Image backageActiveImage;

        if(deactivatedIconId != null)
        {
            backageActiveImage = deactivatedIconId.FindMe<Image>();
            if(backageActiveImage != null)
            {
                backgeActive = backageActiveImage.sprite;
            }
        }


        
        Icon = new ControllerIcon
        {
            TheRectTransform = GetComponent<RectTransform>(),
            ActiveImage = this.FindMe<Image>(),
            ActiveIconSprite = this.FindMe<Image>().sprite,
            DeactivatedIconSprite = backgeActive,
            NoBatteries = _NoBatteries,
            WithBatteries = _WithBatteries,
        };
    }
}

public class ControllerIcon : ItemIcon
{
    public Image ActiveImage;

    public Sprite NoBatteries;
    public Sprite WithBatteries;

    /// <summary>
    /// The deactivated sprite is left as it is, and only the active sprites switch.
    /// </summary>
    public void SetToNoBats()
    {
        ActiveImage.sprite = NoBatteries;
        ActiveIconSprite = NoBatteries;
    }
    public void AddBatteries()
    {
        ActiveImage.sprite = WithBatteries;
        ActiveIconSprite = WithBatteries;
    }
}
