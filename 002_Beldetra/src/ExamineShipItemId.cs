/*
 * Id component linking ExamineShipItem to ExamineShipFactory, once without a level and once for
 * InsideImperialise.
 */
using UnityEngine;

using Beldetra.Story;
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(ExamineShipItem), typeof(ExamineShipFactory))]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ExamineShipItem), typeof(ExamineShipFactory))]
public class ExamineShipItemId : GenericItemId<ExamineShipItem>
{

}
