/*
 * After construction, looks up the player's right hand, left hand and chest identifier components
 * through Finder and stores them in public fields.
 */
using Beldetra.Common;
using UnityEngine;

public class PlayerBodyParts
{
    public EnglishRightHandId RightHand;
    public EnglishLeftHandId LeftHand;
    public EnglishChestId Chest;

    [PostConstruct]
    public void Populate()
    {
        RightHand = Finder.FindId<EnglishRightHandId>();
        LeftHand = Finder.FindId<EnglishLeftHandId>();
        Chest = Finder.FindId<EnglishChestId>();
    }
}
