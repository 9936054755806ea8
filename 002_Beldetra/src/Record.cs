/*
 * Tracks which side of a record faces up and places the record on the record player. The side
 * lives in bit 0 of SpecialState, and SetFromSpecialSave applies it from a saved value. Each
 * side-setting method updates that bit together with the examine name, the examine pivot rotation,
 * the current audio and the icon. Placing the record returns its pivot and reparents it under the
 * record player's pivots. It then passes the audio and side to RecordPlayerItem and marks the
 * record InScene, which is the state isOnRecordPlayer tests.
 */
using UnityEngine;
using Beldetra.InteractiveItem.StandardItem;
using Calratec.Dialog;
using Beldetra.Common;
using Calratec.Extensions;

public class Record : GrabbableItem
{		


	[Inject]
	public RecordPlayerItem RecordPlayer {get;set;}

    public RecordAudioId CurrentAudio;

    public DialogDisplay ASide
    {
        get { return ((RecordItemId)TheId).ASide.Text; }
    }

    public DialogDisplay BSide
    {
        get { return ((RecordItemId)TheId).BSide.Text; }
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;

        if (isBSide())
        {
            SetToBSide();
        }
        else
        {
            SetToASide();
        }
    }

    public bool isBSide()
    {
		return ((RecordItemId.SpecialStates)SpecialState).HasFlag(RecordItemId.SpecialStates.BSide);
    }


	public bool isOnRecordPlayer()
	{
		return TheState == ItemState.InScene;
	}


    public void SetToASide()
    {
        // Clears only the B-side bit: a SpecialState of 3 becomes 2, which isBSide reads as the A
        // side.
        SpecialState &= ~((int)RecordItemId.SpecialStates.BSide);

        ExamineDisplayName = ASide;

        // The two sides use X rotations of 270 and 90 degrees, half a turn apart, so examining
        // shows the opposite face.
        ExaminePivot.PivotTransfrom.rotation = new Vector3(270, 0, 0).ToQuaternion();
        CurrentAudio = TheId.FindId<ASideAudio>();

        ((RecordIcon)Icon).SetToASide();
    }

    public void SetToBSide()
    {
        SpecialState |= ((int)RecordItemId.SpecialStates.BSide);

        ExamineDisplayName = BSide;

        ExaminePivot.PivotTransfrom.rotation = new Vector3(90, 0, 0).ToQuaternion();
        CurrentAudio = TheId.FindId<BSideAudio>();

        ((RecordIcon)Icon).SetToBSide();
    }

    public void SetOnRecordPlayer()
    {
        ReturnPivotToItem();

        ReparentToRecordPlayer();

		RecordPlayer.AttachItem(CurrentAudio, isBSide());

		TheState = ItemState.InScene;
    }

    void ReparentToRecordPlayer()
    {
		TheId.transform.parent = Finder.FindId<RecordPlayerPivot>().transform;
		TheId.transform.ZeroOutLocal();
		

		ParentAndZeroOut(Finder.FindId<RecordPlayerTurntablePivotId>().transform, true);

		// The B side is turned a further 180 degrees about X, so it sits flipped relative to the A
		// side.
		if(isBSide())
		{
			PivotArea.TheActivePivot.eulerAngles = new Vector3(180,0,0);
		}
		
		TheId.gameObject.SetActive(true);
    }

    public override void OnItemAquired()
    {
        base.OnItemAquired();
		// Taking the record clears the record player's audio and side.
		RecordPlayer.AttachItem(null, false);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();


    }	
}
