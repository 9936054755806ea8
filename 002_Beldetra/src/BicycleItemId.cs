/*
 * Scene id for the bicycle. Two attributes link it to BicycleItem and BicycleFactory, one general
 * and one for InsideImperialise, and it holds tuning sliders.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(BicycleItem), typeof(BicycleFactory), true)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(BicycleItem), typeof(BicycleFactory), true)]
public class BicycleItemId : GenericItemId<BicycleItem>
{
    [Range(0, 2)]
    public float Speed;
    [Range(0, 2)]
    public float Pitch;
    [Range(0.1f,0.6f)]
    public float PeddleStrength = 0.4f;
    [Range(1, 6)]
    public float TargetPeddlesPerSecond = 2;
    [Range(0.1f,0.5f)]
    public float CloseEnoughDistance = 0.3f;
    [Range(0.5f, 5)]
    public float LerpSpeed = 1;
    public override void OnUpdate()
    {
        base.OnUpdate();
        // Before the factory has run, the item or its minigame may be null. Speed and Pitch then
        // keep their last values.
        if (GenericItem != null && GenericItem.minigame != null)
        {
            Speed = GenericItem.minigame.Speed;
            Pitch = GenericItem.minigame.Pitch;
        }
    }
}
