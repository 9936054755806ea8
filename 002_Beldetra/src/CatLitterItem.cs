/*
 * Cat litter is a plain interactive item with no added behaviour.
 */
using Beldetra.Achievements;
using Beldetra.InteractiveItem;
using strange.extensions.injector.api;

public class CatLitterItem : InteractiveItem
{
}
