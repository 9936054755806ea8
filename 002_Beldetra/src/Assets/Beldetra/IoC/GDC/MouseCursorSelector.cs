/*
 * Controls the OS cursor's image, visibility and lock state from injected signals and the current
 * input type. Init runs after injection: it loads the arrow and pointer textures and subscribes
 * handlers through a SignalHandler, which the finalizer clears. Visibility is recomputed whenever
 * the input type changes or the show or hide signals fire. For gamepads it also depends on recent
 * pointer movement, tracked by a timer that Update advances.
 */
using Calratec.InputManager.Model;
using Calratec.Menu;
using Beldetra.Common;
using UnityEngine;

namespace Assets.Beldetra.IoC.GDC
{
    public class MouseCursorSelector
    {
        [Inject] public MouseCursorSelectorSignals TheSignals { get; set; }

        [Inject] public IInputTypeModel TheInputType { get; set; }

        private readonly SignalHandler _signalHandler = new SignalHandler();

        private Texture2D _arrow;
        /// <summary>
        /// Pixel offset within the cursor texture used as the click point for both the arrow and
        /// the pointer image.
        /// </summary>
        public Vector2 hotspot = new Vector2(5, 0);

        private Texture2D _pointer;
        private CalratecInputModule _inputModule;
        /// <summary>
        /// Searches for the input module on first access and caches it, so later accesses skip the
        /// search while the cached value is non-null.
        /// </summary>
        private CalratecInputModule inputModule
        {
            get
            {
                if (_inputModule == null)
                {
                    _inputModule = Finder.FindMe<CalratecInputModule>();
                }

                return _inputModule;
            }
        }

        private void SetCurserVisiblity()
        {
            // Keyboard-and-mouse and touch always get a visible, free cursor. A gamepad shows the
            // cursor only while the pointer is enabled and has recently moved, and confines it
            // unless the pointer is enabled. Any other input type hides and confines the cursor.
            if (TheInputType.InputType == InputType.KeyboardAndMouse || TheInputType.InputType == InputType.TouchDevice)
            {
                Cursor.visible = true;
                Cursor.lockState = CursorLockMode.None;
            }
            else if (TheInputType.InputType == InputType.Gamepad)
            {
                Cursor.visible = isPointerEnabled && _pointerMovingVisiblity;
                if(isPointerEnabled)
                    Cursor.lockState = CursorLockMode.None;
                else
                {
                    Cursor.lockState = CursorLockMode.Confined;
                }
            }
            else
            {
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Confined;
            }
        }

        /// <summary>
        /// Set when pointer movement starts. Cleared once more than maxShowTime (5) seconds of
        /// unscaled time have built up after movement stops.
        /// </summary>
        private bool _pointerMovingVisiblity = false;
        private float maxShowTime = 5f;
        private float showTime = 0f;
        private bool isPointerMoving = false;
        private bool isPointerEnabled = false;

        /// <summary>
        /// The class has no MonoBehaviour base, so the engine does not call this; it runs from the
        /// PointerMoving handler. Example: a true dispatch sets visibility and zeroes showTime.
        /// Each later false dispatch adds Time.unscaledDeltaTime, and once the sum passes 5 the
        /// gamepad cursor is hidden again.
        /// </summary>
        private void Update()
        {
            if (isPointerMoving && !_pointerMovingVisiblity)
            {
                
                _pointerMovingVisiblity = true;
                SetCurserVisiblity();
                showTime = 0f;
            }

            if (_pointerMovingVisiblity && !isPointerMoving)
            {
                showTime += Time.unscaledDeltaTime;
                if (showTime > maxShowTime)
                {
                    _pointerMovingVisiblity = false;
                    SetCurserVisiblity();
                    showTime = 0f;
                }
            }
        }

        [PostConstruct]
        public void Init()
        {
            _arrow = Resources.Load<Texture2D>("Cursors/mouse_arrow");
            _pointer = Resources.Load<Texture2D>("Cursors/mouse_pointer");
            _signalHandler.AddActionToSignal(SetCursorToPointer, TheSignals.CursorToPointer);
            _signalHandler.AddActionToSignal(SetCursorToArrow, TheSignals.CursorToArrow);
            _signalHandler.AddActionToSignal<InputType>(newInputType =>
            {
                SetCurserVisiblity();
            }, TheInputType.OnInputTypeChanged);

            _signalHandler.AddActionToSignal<bool>((moving) =>
            {
                isPointerMoving = moving;
                Update();
            }, TheSignals.PointerMoving);
            _signalHandler.AddActionToSignal(() =>
            {
                SetCurserVisiblity();
                if (inputModule != null)
                {
                }

            }, TheSignals.ShowCurser);
            _signalHandler.AddActionToSignal(() =>
            {
                isPointerEnabled = false;
                SetCurserVisiblity();
                if (inputModule != null)
                {
                    inputModule.allowMouseInput = false;
                    inputModule.focusOnMouseHover = false;
                }
           
            }, TheSignals.HideCurser);
            
        }

        ~MouseCursorSelector()
        {
            _signalHandler.RemoveAll();
        }

        public void SetCursorToPointer()
        {
            Cursor.SetCursor(_pointer, hotspot, CursorMode.Auto);
        }

        public void SetCursorToArrow()
        {
            Cursor.SetCursor(_arrow, hotspot, CursorMode.Auto);
        }
    }
}
