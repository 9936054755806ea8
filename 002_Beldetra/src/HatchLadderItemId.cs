using Beldetra.Loader;
using Beldetra.StateMachine;
using Beldetra.StoryStateObjects.Ladders;

/// <summary>
/// Registers the ladder under the hatch for InsideImperialise and by default.
/// </summary>
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(HatchLadderItem), typeof(HatchLadderFactory))]
[ItemFactoryLinkUp(typeof(HatchLadderItem), typeof(HatchLadderFactory))]
public class HatchLadderItemId : GenericItemId<HatchLadderItem>
{
    
}
