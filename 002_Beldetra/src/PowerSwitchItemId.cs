/*
 * Links PowerSwitchItem to PowerSwitchFactory with and without the InsideImperialise level. It
 * also carries the injected PowerSwitchAE that PowerSwitchItem reaches through TheId.
 */
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;

[ItemFactoryLinkUp(
    Beldetra.Loader.Levels.InsideImperialise,
    typeof(PowerSwitchItem),
    typeof(PowerSwitchFactory)
    )]

[ItemFactoryLinkUp(
    typeof(PowerSwitchItem),
    typeof(PowerSwitchFactory)
    )]
public class PowerSwitchItemId : GenericItemId<PowerSwitchItem>
{
    public enum SpecialStates
    {
        NotUsed,
        Used,
    }

    [Inject]
    public PowerSwitchAE ThePowerSwitchAE { get; set; }
}
