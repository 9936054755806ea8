/*
 * Adapter that gives the wheel read access, via PlayerItemCollectorSignals.GetEnabled, to whether
 * the player's item collector is enabled.
 */
using Beldetra.ItemCollector;

public class InteractiveWheelSeam : IInteractiveWheelSeam
{
    private readonly PlayerItemCollectorSignals _itemCollector;

    public InteractiveWheelSeam(PlayerItemCollectorSignals itemCollector)
    {
        _itemCollector = itemCollector;
    }

    public bool GetPlayerItemCollectorMonoEnabed()
    {
        return _itemCollector.GetEnabled();
    }
}
