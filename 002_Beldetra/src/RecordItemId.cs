/*
 * Links Record to RecordFactory for InsideImperialise and the default case, and holds the injected
 * record-player helper, the side flag enum and each side's menu text.
 */
using UnityEngine;
using System;
using Beldetra.Common;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(typeof(Record), typeof(RecordFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(Record), typeof(RecordFactory))]
public class RecordItemId : GenericGrabItemId<Record>
{
    [Inject]
    public UseItemOnRecordPlayerUtil TheUseItemOnRecordPlayerUtil { get; set; }

    [Flags]
    public enum SpecialStates
    {
         BSide = 1                  // 2^0
    };


    public MenuTextSO ASide;
    public MenuTextSO BSide;
}
