using UnityEngine;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace Calratec.DialogueTrees {
	///Say something using the DialogueActor
	[Name("✫ Say")]
	[Description("Make the selected Dialogue Actor to talk. You can make the text more dynamic by using variable names in square brackets\ne.g. [myVarName]")]
	public class StatementNode : DTNode {

		public Statement statement = new Statement();

		[SerializeField]
		private bool _canBeGrayedOut = true;
        [SerializeField]
        private bool _showTalkPose;
        [SerializeField]
        private bool _showEndTalkPose;
		[SerializeField]
		private bool _laughTrack;

		/// <summary>
		/// Stays Running until lip sync reports back through OnStatementFinish. The tree only moves
		/// on from OnLaughTrackFinished.
		/// </summary>
		protected override Status OnExecute(Component agent, IBlackboard bb) {

			status = Status.Running;

			// bb should be DLGTree.blackboard, but we'll just do this to be extra safe
			// Technically this only handles graph local blackboard. Global handled by dialogue manager
			Statement finalStatement = statement.BlackboardReplace(bb);

			var speechInfo = new DialogueSpeechInfo(finalActor, finalStatement, CalratecDialogueTree.NormalizedTime, OnStatementFinish);

			// Lip sync owns completion from here. Visited is then set to _canBeGrayedOut, so a
			// node that cannot be grayed out is cleared each time it plays.
			CalratecDialogueTree.RequestLipSync(speechInfo);
				
			// Mark the statement as visited
			statement.Visted = _canBeGrayedOut;

			return status;
		}

		/// <summary>
		/// A choice that leads here is shown with this node's statement.
		/// </summary>
		public override Statement ChoiceStatement
		{
			get
			{
				return statement;
			}
		}

		public override bool AllowSkip
		{
			get
			{
                return statement.AllowSkip;
			}
		}

        public override bool AllowCancel
        {
            get
            {
                return statement.AllowCancel;
            }
        }

		/// <summary>
		/// Both paths end in OnLaughTrackFinished, so the tree continues once per finish. The only
		/// difference is whether the laugh track plays first.
		/// </summary>
		void OnStatementFinish(bool wasSkipped)
		{
			// We only care about playing the laugh track when its not skipped (its typically skipped because it cancels the lip syc)
			if(!_laughTrack || wasSkipped)
			{
                OnLaughTrackFinished();
			}
			else
			{
                DialogueTree.PlayLaughTrack.Dispatch(OnLaughTrackFinished);
			}
			string speechEnd = statement.UIDisplay.Length > 60 ? statement.UIDisplay.Substring(0, 60) + "..." : statement.UIDisplay;
		}

		void OnLaughTrackFinished()
		{
			status = Status.Success;
			// Continue forward to the next node
			CalratecDialogueTree.Continue(0);
		}

        /// <summary>
        /// TalkPose 0 shows the pose and -1 shows none. Returning early when unchanged keeps an
        /// edited pose index from being reset to 0.
        /// </summary>
        bool ShowTalkPose
        {
            get
            {
                return _showTalkPose;
            }
            set
            {
                if(_showTalkPose == value)
                {
                    return;
                }
                if(value)
                {
                    statement.TalkPose = 0;
                }
                else
                {
                    statement.TalkPose = -1;
                }
                _showTalkPose = value;
            }
        }

        /// <summary>
        /// Same rule for EndTalkPose: 0 on, -1 off, and no change when the value is already set.
        /// </summary>
        bool ShowEndTalkPose
        {
            get
            {
                return _showEndTalkPose;
            }
            set
            {
                if(_showEndTalkPose == value)
                {
                    return;
                }
                if(value)
                {
                    statement.EndTalkPose = 0;
                }
                else
                {
                    statement.EndTalkPose = -1;
                }
                _showEndTalkPose = value;
            }
        }

	}
}
