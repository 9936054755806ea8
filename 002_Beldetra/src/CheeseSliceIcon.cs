/*
 * Builds the cheese slice's inventory icon, which starts on the cheddar sprites. MakeNormal and
 * MakeSwiss change the image shown now, and also the active and deactivated sprites that the icon
 * switches between later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheeseSliceIconId : ItemIconId
{
    public Sprite cheddar;
    public Sprite cheddarDeactive;
    public Sprite swiss;
    public Sprite swissDeactive;
    public override void Init()
    {
        Icon = new CheeseSliceIcon
        {
            TheRectTransform = GetComponent<RectTransform>(),
            ActiveImage = GetComponent<Image>(),
            ActiveIconSprite = cheddar,
            DeactivatedIconSprite = cheddarDeactive,
            Cheddar = cheddar,
            CheddarDeactive = cheddarDeactive,
            Swiss = swiss,
            SwissDeactive = swissDeactive,
        };
    }
}

public class CheeseSliceIcon : ItemIcon
{
    public Image ActiveImage;
    public Sprite Cheddar;
    public Sprite CheddarDeactive;
    public Sprite Swiss;
    public Sprite SwissDeactive;

    public void MakeNormal()
    {
        ActiveImage.sprite = Cheddar;
        ActiveIconSprite = Cheddar;
        DeactivatedIconSprite = CheddarDeactive;
    }

    public void MakeSwiss()
    {
        ActiveImage.sprite = Swiss;
        ActiveIconSprite = Swiss;
        DeactivatedIconSprite = SwissDeactive;
    }
}
