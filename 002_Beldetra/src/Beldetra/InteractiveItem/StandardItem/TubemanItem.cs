/*
 * An interactive item for the tube. Launching its animation instead switches the player into the
 * TubemanCam state. When the player's ExitTube signal fires, it plays the exit dialogue held on
 * its TubemanItemId. The subscription is made in OnConstruct, after injection.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Dialogue;
using Beldetra.InteractiveItem;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using UnityEngine;

namespace Beldetra.InteractiveItem.StandardItem
{
    public class TubemanItem : global::InteractiveItem
    {
        private SignalHandler _signalHandler;
        
        public TubemanItem()
        {
        }

        private Calratec.DialogueTrees.DTOwner ExitTubeDialogue
        {
            // The cast requires TheId to be a TubemanItemId. Any other Id throws when this
            // property is read.
            get { return ((TubemanItemId) TheId).ExitTubeDialogue; }
        }

        [PostConstruct]
        public void OnConstruct()
        {
            _signalHandler = new SignalHandler();
            _signalHandler.AddActionToSignal(OnExit, ThePlayerSignals.ExitTube);
        }

        protected override void animatorLauncher()
        {
            // No animator trigger is fired. The camera switch is driven by the player state change
            // instead.
            ThePlayerSignals.SetState.Dispatch(PlayerState.TubemanCam);
        }

        private void OnExit()
        {
            ExitTubeDialogue.Play();
        }
        
    }
}
