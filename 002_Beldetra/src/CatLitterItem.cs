using Beldetra.Achievements;
using Beldetra.Achievements.AchievementSignals;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.Tasks;
using strange.extensions.injector.api;

/// <summary>
/// Behaviour comes entirely from InteractiveItem.
/// </summary>
public class CatLitterItem : InteractiveItem
{
}
