/*
 * Builds the record as a grabbable item that starts on its A side. Uses on RecordPlayerItem go
 * through the injected UseItemOnRecordPlayerUtil, which is set up with both items and then
 * started. MakePostItems adds the two examine points whose visible actions flip the side. After
 * loading, MakePostLoad puts a record in the InScene state back on the player.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Story;

public class RecordFactory : IItemFactory
{
   
    private readonly Record _item;

    public RecordFactory(Record item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }
       
    
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.TriggerName = "Grab";
        _item.DisplayName = "RECORD".ToUpper();
		// Name and audio both default to the A side.
		_item.ExamineDisplayName = _item.ASide;
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindRecord;
		_item.CurrentAudio = _item.TheId.FindId<ASideAudio>();

		_item.UsedOn.AddItem<RecordPlayerItem>(x => { 

			((RecordItemId)_item.TheId).TheUseItemOnRecordPlayerUtil.Setup(x, _item);
			((RecordItemId)_item.TheId).TheUseItemOnRecordPlayerUtil.StartJob();
		
		});
    }

    public void MakePostItems()
    {
        MakeExaminePoints();
    }

    public void MakePostLoad()
    {   
		if(_item.isOnRecordPlayer()){ _item.SetOnRecordPlayer();}
    }


    public void MakeExaminePoints()
    {
        ExaminePoint aSide = _item.TheId.FindId<RecordASide>().TheExaminePoint;
        ExaminePoint bSide = _item.TheId.FindId<RecordBSide>().TheExaminePoint;

        // Seeing either examine point switches the record to that side; the A side is added to the
        // list first.
        bSide.VisibleAction = () => { _item.SetToBSide(); };
        aSide.VisibleAction = () => { _item.SetToASide(); };

        _item.ExaminePoints.Add(aSide);
        _item.ExaminePoints.Add(bSide);
    }
}
