/*
 * Drives a clickable navigation arrow and its idle marker. Pointer signals from the base view set
 * new target scales on two FloatLerp animations, and OnUpdate writes the animated scales to Arrow
 * and Marker every frame. Enable shows the canvas and the marker. Disable shrinks both and hides
 * the canvas once they are near zero. The inherited blockRaycast flag is set by Enable and cleared
 * by Disable, and it gates the pointer reactions. Hovers and clicks are re-dispatched through
 * PointerSignals with this collider's ArrowPosition or walk destination.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using Calratec.Dialog;
using Calratec.Extensions;
using Calratec.InputManager.Model;
using Calratec;
using Calratec.Signals;

namespace Assets.Beldetra.IoC.Cinema
{
    public class NavigationCollider : Calratec.InputManager._View.UIClickableView
    {
        [Inject]
        public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

        public Common.ArrowPosition ArrowPosition;
        public Calratec.InputManager.GUI.CanvasGroupFader canvas;
        public RectTransform Arrow;
        public RectTransform Marker;

        #region Animation
        FloatLerp ArrowLerp = new FloatLerp(0, 0, LerpTime);
        FloatLerp MarkerLerp = new FloatLerp(0, 0, LerpTime);

        const float LerpTime = 0.2f;
        const float ClickLerpTime = 0.02f;

        #endregion

        private SignalHandler theSignalHandler;

        /// <summary>
        /// Runs after injection: scales are zeroed and Disable is called, so the control starts
        /// hidden.
        /// </summary>
        [PostConstruct]
        public void OnRegister() {
            Arrow.localScale = Vector3.zero;
            Marker.localScale = Vector3.zero;

            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal<PointerEventArgs>(OnMouseOver, OnPointerOverSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(OnMouseEnterMethod, OnPointerEnterSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(OnMouseExitMethod, OnPointerLeaveSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(MouseClickMethod, OnPointerClickSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(OnMouseDownMethod, OnPointerDownSignal);
            theSignalHandler.AddActionToSignal<PointerEventArgs>(OnMouseUpMethod, OnPointerUpSignal);

            Disable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (theSignalHandler != null) {
                theSignalHandler.RemoveAll();
            }
        }

        /// <summary>
        /// Each transition rebuilds the lerps from the current x scale, so an interrupted animation
        /// carries on from where it is. When hovered, the arrow goes to 0.7 and the marker to 0.
        /// </summary>
        private void ShowArrow() {
            ArrowLerp = new FloatLerp(Arrow.localScale.x, 0.7f, LerpTime);
            MarkerLerp = new FloatLerp(Marker.localScale.x, 0, LerpTime);
        }

        private void ShowMarker() {
            MarkerLerp = new FloatLerp(Marker.localScale.x, 0.7f, LerpTime);
        }

        /// <summary>
        /// Only while enabled does leaving restore the idle look (arrow 0, marker 0.7). When
        /// disabled, Disable has already set both to shrink.
        /// </summary>
        private void HideArrow() {
            if (blockRaycast) {
                ArrowLerp = new FloatLerp(Arrow.localScale.x, 0, LerpTime);
                MarkerLerp = new FloatLerp(Marker.localScale.x, 0.7f, LerpTime);
            }
        }

        private void HideMarker() {
            ArrowLerp = new FloatLerp(Arrow.localScale.x, 0, LerpTime);
            MarkerLerp = new FloatLerp(Marker.localScale.x, 0, LerpTime);
        }

        /// <summary>
        /// Press feedback: the arrow grows to 1 over 0.02 s while the marker still shrinks over 0.2
        /// s.
        /// </summary>
        private void ClickArrow() {
            ArrowLerp = new FloatLerp(Arrow.localScale.x, 1, ClickLerpTime);
            MarkerLerp = new FloatLerp(Marker.localScale.x, 0, LerpTime);
        }

        private Transform walkDestination;
        public Transform WalkDestination
        {
            get{return walkDestination;}
            set { walkDestination = value;}
        }

        public void OnMouseOver(PointerEventArgs args) {
            if (blockRaycast) {
                PointerSignals.PointerOverInput.Dispatch(new NavigationArrowEventArgs(args, ArrowPosition));
            }
        }

        public void OnMouseEnterMethod(PointerEventArgs args) {
            if (blockRaycast) {
                ShowArrow();
            }
        }

        public void OnMouseExitMethod(PointerEventArgs args) {
            HideArrow();
        }

        public void OnMouseDownMethod(PointerEventArgs args) {
            if (blockRaycast) {
                ClickArrow();
            }
        }

        public void OnMouseUpMethod(PointerEventArgs args) {
            if (blockRaycast) {
                ShowArrow();
            }
        }

        /// <summary>
        /// A set WalkDestination takes precedence and its world position is sent; otherwise the
        /// event carries ArrowPosition.
        /// </summary>
        public void MouseClickMethod(PointerEventArgs args) {
            if (!blockRaycast) return;

            if (walkDestination != null) {
                PointerSignals.PointerClickInput.Dispatch(new NavigationArrowEventArgs(args, walkDestination.position));
            }
            else {
                PointerSignals.PointerClickInput.Dispatch(new NavigationArrowEventArgs(args, ArrowPosition));
            }
        }

        public void Enable() {
            // Scales are reset while the object is inactive in the hierarchy, so the marker grows
            // from zero rather than from stale values.
            if (!gameObject.activeInHierarchy) {
                Arrow.localScale = Vector3.zero;
                Marker.localScale = Vector3.zero;
            }

            blockRaycast = true;
            canvas.InstandOn();
            ShowMarker();

            // A cursor already resting on the collider produces no enter event, so the hover look
            // is applied directly.
            if (isMouseAlreadyOver()) {
                ShowArrow();
            }

            // Cancels a pending DisableAfterReturnToIdle, so it cannot hide the canvas after this
            // re-enable.
            StopAllCoroutines();
        }

        bool isMouseAlreadyOver() {
            return GetComponent<RectTransform>().GetScreenRect().Contains(Input.mousePosition);
        }

        public void Disable() {
            // Unity coroutines can only start on an active object, so an inactive one is left
            // untouched.
            if (gameObject.activeInHierarchy) {
                StopAllCoroutines();
                blockRaycast = false;
                HideMarker();
                StartCoroutine(DisableAfterReturnToIdle());

                MouseLeave(new PointerEventArgs());
            }
        }

        IEnumerator DisableAfterReturnToIdle() {
            // Waits until both scales fall to 0.1 or below before hiding the canvas, for example
            // after a 0.7 scale shrinks over 0.2 s.
            while (Arrow.localScale.x > .1f || Marker.localScale.x > .1f) {
                yield return null;
            }
            canvas.Visible = false;
        }

        public override void OnUpdate()
        {
            // Advances each lerp by the frame time and applies the result as a uniform x/y scale,
            // keeping z at 1.
            var currentSize = ArrowLerp.GetValue(Time.deltaTime);
            Arrow.localScale = new Vector3(currentSize, currentSize, 1);

            var currentMarkerSize = MarkerLerp.GetValue(Time.deltaTime);
            Marker.localScale = new Vector3(currentMarkerSize, currentMarkerSize, 1);
            
        }
    }
}
