/*
 * A clickable view for an examine point. The base view's click, enter and leave signals are
 * dispatched again on the global pointer input signals, wrapped in InventoryExamineEventArgs. Each
 * one is then passed to the ExaminePoint found through this object's ItemExaminePointId. A click
 * runs the examination action, entering highlights the point, and leaving removes the highlight.
 * Subscriptions are made after construction and all removed in OnDestroy.
 */
using Calratec.InputManager;
using Calratec.InputManager._View;
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.ItemCollector
{
    public class ItemExamineMouse : ClickableView
    {
        private readonly SignalHandler theSignalHandler = new SignalHandler();

        [Inject]
        public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

        [PostConstruct]
        public void OnSetup()
        {
            theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchEnterSignal, OnPointerEnterSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchLeaveSignal, OnPointerLeaveSignal);
        }

        /// <summary>
        /// The base OnDestroy runs first, and then every pointer subscription made in OnSetup is
        /// removed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            theSignalHandler.RemoveAll();
        }

        private void DispatchClickSignal(PointerEventArgs args)
        {
            // The global signal is sent before the local examine point reacts.
            PointerSignals.PointerClickInput.Dispatch(new InventoryExamineEventArgs(args));
            
            // The examine point is looked up on every event. Its Init must already have run, or
            // TheExaminePoint is null.
            this.FindMe<ItemExaminePointId>().TheExaminePoint.RunExaminationAction();
        }

        private void DispatchEnterSignal(PointerEventArgs args)
        {
            PointerSignals.PointerEnterInput.Dispatch(new InventoryExamineEventArgs(args));
            
            // Highlighting also runs the point's VisibleAction.
            this.FindMe<ItemExaminePointId>().TheExaminePoint.Highlight();
        }
        
        private void DispatchLeaveSignal(PointerEventArgs args)
        {
            PointerSignals.PointerLeaveInput.Dispatch(new InventoryExamineEventArgs(args));
            
            this.FindMe<ItemExaminePointId>().TheExaminePoint.Unhighlight();
        }
    }
}
