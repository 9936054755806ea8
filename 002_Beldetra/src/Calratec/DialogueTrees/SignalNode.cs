/*
 * Lets a dialogue tree fire a named game event and, if asked, wait until game code reports that
 * the event is done. SignalNode picks one member of DialogueSignalNodeSignals.SignalNodeSignals
 * and sends it through a shared DialogueSignalNodeSignals object, which it fetches from
 * DialogueTree on first use. In waiting mode it first announces itself on SignalNodeStarted with
 * its skip flag and OnSkip. It then passes OnCallback as the completion action, and the tree
 * advances only when a listener invokes that action. In non-waiting mode it sends the event with
 * an empty action and continues at once. DialogueSignalNodeSignals turns the enum into the
 * matching signal field through a switch.
 */
using ParadoxNotion.Design;
using System;
using NodeCanvas.Framework;
using UnityEngine;
using strange.extensions.signal.impl;

namespace Calratec.DialogueTrees
{
    [Name("Send Signal")]
    [Description("Send an event to trigger some specific interactions")]
	[Icon("Set")]
	public class SignalNode : DTNode
	{
        // Signals must be declared here (and not directly in node constructor) because the node constructor will end up being
        // run not on the main thread and raise a thread access exception
        private DialogueSignalNodeSignals _dialogueSignalNodes;
        /// <summary>
        /// Resolved on first read and cached, so every later read returns the same object, even if
        /// DialogueTree.DialogueSignalNodes is reassigned afterwards.
        /// </summary>
        public DialogueSignalNodeSignals theDialogueSignalNodes
        {
            get
            {
                if(_dialogueSignalNodes == null)
                {
                    _dialogueSignalNodes = DialogueTree.DialogueSignalNodes;
                }
                return _dialogueSignalNodes;
            }
        }
        
        /// <summary>
        /// Chosen in the editor and turned into a signal field by
        /// DialogueSignalNodeSignals.SendSignal.
        /// </summary>
        public DialogueSignalNodeSignals.SignalNodeSignals Signal;
        /// <summary>
        /// When true the node stays Running until a listener calls the supplied action; when false
        /// the node dispatches and completes in the same call.
        /// </summary>
        public bool WaitForCallback = true;
        [SerializeField]
        bool _allowSkip;

        protected override Status OnExecute(Component agent, IBlackboard bb)
        {
            status = Status.Running;

            if (WaitForCallback)
            {
                // Sent before the event itself, so listeners learn about the skip flag and OnSkip
                // before the event is handled.
                DialogueTree.SignalNodeStarted.Dispatch(new DialogueSignalInfo(AllowSkip, OnSkip));

                theDialogueSignalNodes.SendSignal(Signal, OnCallback);
            }
            else
            {
                // Listeners still receive an action, but it does nothing; status is set to Success
                // before Continue so the tree sees this node as finished.
                theDialogueSignalNodes.SendSignal(Signal, () => {});
                status = Status.Success;
                CalratecDialogueTree.Continue(0);
            }

            return status;
        }

        void OnSkip()
        {
            // Only broadcasts SignalNodeSkipped with an empty action; this node neither changes
            // status nor continues here.
            theDialogueSignalNodes.SignalNodeSkipped.Dispatch(() => {});
        }

        public override bool AllowSkip
        {
            get
            {
                return _allowSkip;
            }
        }

        void OnCallback()
        {
            // Guarded on Running so that a repeated call, or a call arriving after the node has
            // left Running, does not call Continue a second time.
            if(status == Status.Running)
            {
                status = Status.Success;
                CalratecDialogueTree.Continue(0);
            }
        }
	}

    /// <summary>
    /// One signal per scriptable event. Each DialogueSignalNodeSignalType carries a System.Action
    /// that the listener calls when its work is finished; SnapSave and UnsnapSave carry no
    /// argument.
    /// </summary>
    public class  DialogueSignalNodeSignals
    {
        public DialogueSignalNodeSignalType StartCockpitMinigame = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType EjectFloppy = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType ComputerError = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType ComputerInternet = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType ComputerCopy = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType SaveDrivers = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType StartRoverCutscene = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType EndRoverCutscene = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType EndRoverScene = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType GiveRoverControl = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FinishOpenHatchDialogue = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FrenchEncounterRun = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType StartIpodMinigame = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType AntoineEnter = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType EnglishRetreat = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FireIntensifiesA = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FireIntensifiesB = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FireIntensifiesC = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FireIntensifiesD = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType AledWalkDest = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType FrenchShipExplode = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType AmericanShipLand = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType StartCredits = new DialogueSignalNodeSignalType();
        public DialogueSignalNodeSignalType SignalNodeSkipped = new DialogueSignalNodeSignalType();
        /// <summary>
        /// Dispatched without arguments by SnapSaveNode, one for each value of its Snap flag.
        /// </summary>
        public Signal SnapSave = new Signal();
        public Signal UnsnapSave = new Signal();

        /// <summary>
        /// Selector shown on SignalNode; names mostly match the fields above, but
        /// StartCockpitSimulator is routed to StartCockpitMinigame.
        /// </summary>
        public enum SignalNodeSignals
        {
            StartCockpitSimulator,
            EjectFloppy,
            SaveDrivers,
            ComputerInternet,
            ComputerError,
            ComputerCopy,
            StartRoverCutscene,
            EndRoverCutscene,
            EndRoverScene,
            GiveRoverControl,
            FinishOpenHatchDialogue,
            FrenchEncounterRun,
            StartIpodMinigame,
            AntoineEnter,
            EnglishRetreat,
            FireIntensifiesA,
            FireIntensifiesB,
            FireIntensifiesC,
            FireIntensifiesD,
            AledWalkDest,
            FrenchShipExplode,
            AmericanShipLand,
            StartCredits,
            SignalNodeSkipped
        }

        /// <summary>
        /// Each enum member dispatches the callback on the field holding the same event. For
        /// example, SendSignal(EjectFloppy, cb) dispatches EjectFloppy, whose listeners receive cb.
        /// A value outside the listed members dispatches nothing, so a waiting SignalNode would
        /// remain Running.
        /// </summary>
        public void SendSignal(SignalNodeSignals value, System.Action callback)
        {
            switch(value)
            {
                case SignalNodeSignals.StartCockpitSimulator:
                // The only case whose enum name differs from the name of its field.
                StartCockpitMinigame.Dispatch(callback);
                break;
                case SignalNodeSignals.EjectFloppy:
                EjectFloppy.Dispatch(callback);
                break;
                case SignalNodeSignals.ComputerError:
                ComputerError.Dispatch(callback);
                break;
                case SignalNodeSignals.ComputerInternet:
                ComputerInternet.Dispatch(callback);
                break;
                case SignalNodeSignals.ComputerCopy:
                ComputerCopy.Dispatch(callback);
                break;
                case SignalNodeSignals.SaveDrivers:
                SaveDrivers.Dispatch(callback);
                break;
                case SignalNodeSignals.StartRoverCutscene:
                StartRoverCutscene.Dispatch(callback);
                break;
                case SignalNodeSignals.EndRoverCutscene:
                EndRoverCutscene.Dispatch(callback);
                break;
                case SignalNodeSignals.EndRoverScene:
                EndRoverScene.Dispatch(callback);
                break;
                case SignalNodeSignals.GiveRoverControl:
                GiveRoverControl.Dispatch(callback);
                break;
                case SignalNodeSignals.FinishOpenHatchDialogue:
                FinishOpenHatchDialogue.Dispatch(callback);
                break;
                case SignalNodeSignals.FrenchEncounterRun:
                FrenchEncounterRun.Dispatch(callback);
                break;
                case SignalNodeSignals.StartIpodMinigame:
                StartIpodMinigame.Dispatch(callback);
                break;
                case SignalNodeSignals.AntoineEnter:
                AntoineEnter.Dispatch(callback);
                break;
                case SignalNodeSignals.EnglishRetreat:
                EnglishRetreat.Dispatch(callback);
                break;
                case SignalNodeSignals.FireIntensifiesA:
                FireIntensifiesA.Dispatch(callback);
                break;
                case SignalNodeSignals.FireIntensifiesB:
                FireIntensifiesB.Dispatch(callback);
                break;
                case SignalNodeSignals.FireIntensifiesC:
                FireIntensifiesC.Dispatch(callback);
                break;
                case SignalNodeSignals.FireIntensifiesD:
                FireIntensifiesD.Dispatch(callback);
                break;
                case SignalNodeSignals.AledWalkDest:
                AledWalkDest.Dispatch(callback);
                break;
                case SignalNodeSignals.FrenchShipExplode:
                FrenchShipExplode.Dispatch(callback);
                break;
                case SignalNodeSignals.AmericanShipLand:
                AmericanShipLand.Dispatch(callback);
                break;
                case SignalNodeSignals.StartCredits:
                StartCredits.Dispatch(callback);
                break;
                case SignalNodeSignals.SignalNodeSkipped:
                // The same signal that SignalNode.OnSkip dispatches directly.
                SignalNodeSkipped.Dispatch(callback);
                break;
            }
        }
    }

    /// <summary>
    /// The single generic argument is the completion action that listeners call when they are done.
    /// </summary>
    public class DialogueSignalNodeSignalType : Signal<System.Action>
    {
        public DialogueSignalNodeSignalType() : base() {}
    }
}
