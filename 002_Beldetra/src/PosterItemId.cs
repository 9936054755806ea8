/*
 * Links Poster to PosterFactory both with no level and for the InsideImperialise level.
 */
using UnityEngine;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(
    typeof(Poster),
    typeof(PosterFactory)
    )]

[ItemFactoryLinkUp(
    Beldetra.Loader.Levels.InsideImperialise,
    typeof(Poster),
    typeof(PosterFactory)
    )]
public class PosterItemId : GenericItemId<Poster>
{
}
