/*
 * A dialogue tree node that asks CalratecDialogueTree to apply a talk pose for one character, then
 * continues with index 0 within the same call. Skip and cancel are both refused.
 */
using UnityEngine;
using NodeCanvas;
using NodeCanvas.Framework;
using NodeCanvas.DialogueTrees;
using NodeCanvas.BehaviourTrees;
using BGLog = BGLogging.BGLog;

namespace Calratec.DialogueTrees
{
public class TalkPoseNode : DTNode
{
    [SerializeField] public int TalkPose;
    [SerializeField] public Beldetra.Common.Characters Character;

    protected override Status OnExecute(Component agent, IBlackboard bb)
    {
        // Running lasts only while the request is sent.
        status = Status.Running;
        
        DialogueTalkPoseInfo info = new DialogueTalkPoseInfo(Character, TalkPose);
        CalratecDialogueTree.RequestTalkPose(info);

        // Success is set before Continue(0) runs.
        status = Status.Success;
        CalratecDialogueTree.Continue(0);
        
        return status;
    }

    public override bool AllowSkip
    {
        get
        {
            return false;
        }
    }

    public override bool AllowCancel
    {
        get
        {
            return false;
        }
    }    
}
}
