/*
 * Turns mouse and menu-button input into Unity UI events. On each Process call it first moves its
 * listeners to the current MenuSignals, then, if mouse input is allowed, handles the mouse. For
 * the mouse it reports when movement starts or stops, finds the hovered object by checking the
 * screen rectangles of pointer-handling behaviours, sends exit then enter, and for three buttons
 * sends down, up and click. The menu-signal handlers act on the event system's current selection.
 * _hovered and _pressed carry state from one call to the next, and IsPointerOverGameObject reads
 * _hovered.
 */
using System.Collections.Generic;
using Calratec.Extensions;
using Calratec.InputManager.Model;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Beldetra.IoC.GDC
{
    /// <summary>
    /// The game's input module. The mouse goes to the UI object under it, found by its screen
    /// rectangle: enter and exit, then down, up and click for each mouse button. The menu buttons
    /// reach the selected UI object: Select submits, Cancel cancels, and the menu stick moves the
    /// selection. MouseSignals hears when the mouse starts and stops moving.
    /// </summary>
    public class CalratecInputModule : BaseInputModule
    {
        public IInputTypeModel InputTypeModel;
        public MenuSignals MenuSignals;
        public MouseCursorSelectorSignals MouseSignals;

        /// <summary>
        /// Off, the mouse takes no part in the UI.
        /// </summary>
        public bool allowMouseInput = true;

        /// <summary>
        /// On, a selectable under the mouse becomes the selected object.
        /// </summary>
        public bool focusOnMouseHover = true;

        /// <summary>
        /// The signals instance whose six listeners are attached now; comparing it with MenuSignals
        /// lets a reassigned field detach from the old instance and attach to the new one.
        /// </summary>
        private MenuSignals _listenedMenuSignals;
        private GameObject _hovered;
        /// <summary>
        /// One slot per mouse button (0 left, 1 right, 2 middle), holding the object that took the
        /// press until that button is released.
        /// </summary>
        private readonly GameObject[] _pressed = new GameObject[3];
        private Vector3 _lastMousePosition;
        /// <summary>
        /// The last moving state sent through PointerMoving, so a signal goes out only when the
        /// state changes.
        /// </summary>
        private bool _mouseMoving;

        public override void Process()
        {
            // This runs on every Process call, so a MenuSignals assigned after start still gets
            // its listeners.
            ListenToMenuSignals();
            if (allowMouseInput)
            {
                ProcessMouse();
            }
        }

        /// <summary>
        /// The mouse (pointer -1) is over a UI object that takes its events and blocks raycasts.
        /// </summary>
        public override bool IsPointerOverGameObject(int pointerId)
        {
            var clickable = _hovered == null ? null : _hovered.GetComponent<Calratec.InputManager._View.IClickableView>();
            // Any negative id counts as the mouse. A hovered clickable view with BlocksRaycasts
            // off gives false, while a hovered object with no clickable view gives true.
            return pointerId < 0 && _hovered != null && (clickable == null || clickable.BlocksRaycasts);
        }

        private void ListenToMenuSignals()
        {
            // When the instance is unchanged, including when both are null, nothing is rewired,
            // which keeps the per-call check cheap.
            if (_listenedMenuSignals == MenuSignals)
            {
                return;
            }
            if (_listenedMenuSignals != null)
            {
                _listenedMenuSignals.Select.OnDown.RemoveListener(Submit);
                _listenedMenuSignals.Cancel.OnDown.RemoveListener(Cancel);
                _listenedMenuSignals.MenuSelect.OnUp.RemoveListener(MoveUp);
                _listenedMenuSignals.MenuSelect.OnDown.RemoveListener(MoveDown);
                _listenedMenuSignals.MenuSelect.OnLeft.RemoveListener(MoveLeft);
                _listenedMenuSignals.MenuSelect.OnRight.RemoveListener(MoveRight);
            }
            _listenedMenuSignals = MenuSignals;
            if (MenuSignals != null)
            {
                MenuSignals.Select.OnDown.AddListener(Submit);
                MenuSignals.Cancel.OnDown.AddListener(Cancel);
                MenuSignals.MenuSelect.OnUp.AddListener(MoveUp);
                MenuSignals.MenuSelect.OnDown.AddListener(MoveDown);
                MenuSignals.MenuSelect.OnLeft.AddListener(MoveLeft);
                MenuSignals.MenuSelect.OnRight.AddListener(MoveRight);
            }
        }

        protected override void OnDestroy()
        {
            // Clearing the field before the call removes all six listeners and attaches none, so
            // the signals stop calling into a destroyed module.
            MenuSignals = null;
            ListenToMenuSignals();
            base.OnDestroy();
        }

        private GameObject Selected
        {
            get { return eventSystem == null ? null : eventSystem.currentSelectedGameObject; }
        }

        private void Submit()
        {
            ExecuteEvents.Execute(Selected, new BaseEventData(eventSystem), ExecuteEvents.submitHandler);
        }

        private void Cancel()
        {
            ExecuteEvents.Execute(Selected, new BaseEventData(eventSystem), ExecuteEvents.cancelHandler);
        }

        private void MoveUp()
        {
            Move(s => s.FindSelectableOnUp());
        }

        private void MoveDown()
        {
            Move(s => s.FindSelectableOnDown());
        }

        private void MoveLeft()
        {
            Move(s => s.FindSelectableOnLeft());
        }

        private void MoveRight()
        {
            Move(s => s.FindSelectableOnRight());
        }

        private void Move(System.Func<Selectable, Selectable> find)
        {
            // Nothing happens when no object is selected or the selection has no Selectable; if no
            // neighbour is found, the selection stays where it is.
            var current = Selected == null ? null : Selected.GetComponent<Selectable>();
            if (current == null)
            {
                return;
            }
            var next = find(current);
            if (next != null)
            {
                next.Select();
            }
        }

        private void ProcessMouse()
        {
            Vector3 position = Input.mousePosition;
            // Delta and the moving test both use last call's position, so _lastMousePosition is
            // overwritten only after the event data is built.
            bool moving = position != _lastMousePosition;
            var data = new PointerEventData(eventSystem)
            {
                pointerId = -1,
                position = position,
                delta = position - _lastMousePosition
            };
            _lastMousePosition = position;
            // Only changes are dispatched: still, moved, moved, then still sends true once and
            // then false once.
            if (moving != _mouseMoving)
            {
                _mouseMoving = moving;
                if (MouseSignals != null)
                {
                    MouseSignals.PointerMoving.Dispatch(moving);
                }
            }

            GameObject hovered = ObjectUnder(position);
            // Exit goes to the old object before enter goes to the new one, and both are sent only
            // when the hovered object changes.
            if (hovered != _hovered)
            {
                if (_hovered != null)
                {
                    ExecuteEvents.ExecuteHierarchy(_hovered, data, ExecuteEvents.pointerExitHandler);
                }
                _hovered = hovered;
                if (hovered != null)
                {
                    data.pointerEnter = hovered;
                    ExecuteEvents.ExecuteHierarchy(hovered, data, ExecuteEvents.pointerEnterHandler);
                    // Looking in the parents lets a child graphic of a button still select that
                    // button.
                    var selectable = hovered.GetComponentInParent<Selectable>();
                    if (focusOnMouseHover && selectable != null && selectable.IsInteractable())
                    {
                        selectable.Select();
                    }
                }
            }

            for (int button = 0; button < _pressed.Length; button++)
            {
                data.button = (PointerEventData.InputButton)button;
                if (Input.GetMouseButtonDown(button) && hovered != null)
                {
                    // The press is kept by whichever object in the hierarchy handled pointer down.
                    // If none did, the click handler is kept instead, so a click-only object still
                    // gets its click on release.
                    GameObject pressed = ExecuteEvents.ExecuteHierarchy(hovered, data, ExecuteEvents.pointerDownHandler);
                    _pressed[button] = pressed ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(hovered);
                }
                // The release is checked even when nothing is hovered, so the slot is cleared and
                // pointer up still reaches the pressed object.
                if (Input.GetMouseButtonUp(button) && _pressed[button] != null)
                {
                    GameObject pressed = _pressed[button];
                    _pressed[button] = null;
                    data.pointerPress = pressed;
                    ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerUpHandler);
                    // A click is sent only when the release is over the same click handler that
                    // took the press; releasing over another object sends pointer up but no click.
                    if (pressed == ExecuteEvents.GetEventHandler<IPointerClickHandler>(hovered))
                    {
                        data.clickCount = 1;
                        ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerClickHandler);
                    }
                }
            }
        }

        /// <summary>
        /// The last active UI object with a pointer handler whose screen rectangle holds the
        /// position, skipping those in a CanvasGroup that does not block raycasts; a clickable view
        /// that does not block raycasts only when no other is there.
        /// </summary>
        private static GameObject ObjectUnder(Vector3 position)
        {
            // found holds a blocking match. passedThrough holds a clickable view that lets
            // raycasts through and is used only as a fallback.
            GameObject found = null, passedThrough = null;
            // Every active MonoBehaviour is scanned on each call, and a later match overwrites an
            // earlier one, so the result follows the order FindObjectsOfType returns.
            foreach (var behaviour in FindObjectsOfType<MonoBehaviour>())
            {
                if (!(behaviour is IPointerDownHandler || behaviour is IPointerEnterHandler || behaviour is IPointerClickHandler)
                    || !behaviour.isActiveAndEnabled)
                {
                    continue;
                }
                var rectTransform = behaviour.GetComponent<RectTransform>();
                var clickable = behaviour as Calratec.InputManager._View.IClickableView;
                // Skips objects without a RectTransform, those under a CanvasGroup that lets
                // raycasts through, and those whose screen rectangle does not hold the position.
                if (rectTransform == null || !BlocksRaycasts(behaviour.transform) || !rectTransform.GetScreenRect().Contains(position))
                {
                    continue;
                }
                if (clickable != null && !clickable.BlocksRaycasts)
                {
                    passedThrough = behaviour.gameObject;
                    continue;
                }
                found = behaviour.gameObject;
            }
            // With a blocking button and a non-blocking clickable view both under the cursor, the
            // button is returned; with only the view, the view is returned.
            return found ?? passedThrough;
        }

        private static bool BlocksRaycasts(Transform transform)
        {
            // Walks from the object up through every ancestor; one CanvasGroup anywhere on the way
            // with blocksRaycasts off excludes the object.
            for (Transform t = transform; t != null; t = t.parent)
            {
                var canvasGroup = t.GetComponent<CanvasGroup>();
                if (canvasGroup != null && !canvasGroup.blocksRaycasts)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
