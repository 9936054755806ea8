/*
 * Drives the item-examination view. AddItem places the rotation pivot and camera for an item,
 * ShowMenu activates the view, and Update rotates the pivot from pointer acceleration while
 * scanning the item's examine points. Results go to IExamineMenuModel for other views, and
 * ExamineItem runs the first visible point's action. HideMenu clears highlights and the flag,
 * deactivates the view and returns the item. Update relies on AddItem having assigned an item
 * before ShowMenu.
 */
using System.Linq;
using Calratec.Extensions;
using Calratec.InputManager.Model;
using Beldetra.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ExamineMenuMono : View
{
    public Camera theCamera;

    [Inject] public IExamineMenuModel ExamineMenuModel { get; set; }
    [Inject] public Calratec.InputTest.InventorySignals TheInventorySignals { get; set; }
    [Inject] public IInputTypeModel InputModel { get; set; }

    private ItemActivePivotId _examineItem;
    private ExamineMenuPivotId _pivotId;
    private readonly PointerAcceleration _pointerAcceleration = new PointerAcceleration(0.2f, 800f);
    private GrabbableItem theItem;

    private SignalHandler theSignalHandler;


    protected override void OnAwake()
    {
        // OnEnable is run directly so _pivotId is found before the object is deactivated; it stays
        // hidden until ShowMenu.
        OnEnable();
        gameObject.SetActive(false);
    }

    public void OnEnable()
    {
        _pivotId = this.FindId<ExamineMenuPivotId>();
        if (theItem != null) theItem.OnInspect.Invoke();
    }

    [PostConstruct]
    void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<InputType>(OnSwitchInputType, InputModel.OnInputTypeChanged);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null) theSignalHandler.RemoveAll();
    }

    void OnSwitchInputType(InputType type)
    {
        // Only the touch path highlights points, so leaving touch input clears any highlight left
        // behind.
        if (type != InputType.Touch && theItem != null)
        {
            foreach (var examinePoint in theItem.ExaminePoints)
            {
                examinePoint.Unhighlight();
            }
        }
    }

    public void Update()
    {
        if (InputModel.InputType == InputType.Touch)
        {
            bool isInteractable = false;
            // Only the first visible point counts: it is highlighted and decides HasItem, then the
            // loop stops.
            foreach (var examinePoint in theItem.ExaminePoints.Where(examinePoint => examinePoint.IsVisible(theCamera, true)))
            {
                isInteractable = examinePoint.Interactable;
                examinePoint.Highlight();
                break;
            }

            ExamineMenuModel.HasItem = isInteractable;

            // Touch uses a fixed rate of 0.03, which MoveItem scales to 3 degrees per unit of
            // pointer movement each frame.
            MoveItem(_pointerAcceleration.GetMovementVector(), 0.03f);
        }
        else
        {
            bool isInteractable = false;
            Vector3 examinePosition = Vector3.zero;
            foreach (var examinePoint in theItem.ExaminePoints.Where(examinePoint => examinePoint.IsVisible(theCamera, false)))
            {
                // Every visible point fires VisibleAction, but only the first sets HasItem and the
                // collider centre that the touch button follows.
                examinePoint.VisibleAction.Invoke();

                if (!isInteractable)
                {
                    isInteractable = examinePoint.Interactable;
                    examinePosition = examinePoint.ExamineCollider.bounds.center;
                }
            }

            ExamineMenuModel.HasItem = isInteractable;
            ExamineMenuModel.ExaminePosition = examinePosition;

            // The rate rises with pointer speed, at most to double. With magnitude 2 the factor is
            // 1 + 0.5, so at 0.016 s per frame the rate is 0.016 × 1.5 × 0.2 = 0.0048, about 0.48
            // degrees per unit after MoveItem.
            MoveItem(_pointerAcceleration.GetMovementVector(), Time.deltaTime*(1f + Mathf.Clamp01(_pointerAcceleration.GetMovementVector().magnitude/4f))*0.2f);
        }

        theItem.OnInspectUpdate();
        TheInventorySignals.UpdateItemDisplayText.Dispatch();
    }

    public void MoveItem(Vector2 axis, float deltaRate)
    {
        // Horizontal input turns the pivot about world Y and vertical input about world Z, both
        // negated; with axis (1,0) and rate 0.03 the pivot turns −3 degrees about Y.
        var movement = new Vector3(0f, (axis.x*-1), (axis.y*-1));
        var change = deltaRate*100;
        _pivotId.transform.Rotate(movement*change, Space.World);
    }

    public void MoveItemPointer(Vector2 movement)
    {
        _pointerAcceleration.AddMovement(PointerAcceleration.GetMovementAsRatio(movement));
    }

    public void PivotToZero()
    {
        _pivotId.transform.rotation = Vector3.zero.ToQuaternion();
    }

    public void AddItem(GrabbableItem item)
    {
        // The pivot is repositioned unless the item asks to keep it and another item is already
        // shown.
        if (!item.ExaminePivot.ShouldKeepPivotPosition || theItem == null)
        {
            _pivotId.transform.PlaceLocalTo(item.ExaminePivot.PivotTransfrom);
        }

        theItem = item;
        theCamera.transform.localPosition = theCamera.transform.localPosition.SetZ(item.ExaminePivot.ExamineCameraZ);
    }

    public void UseActivePivot()
    {
        var activePivot = theItem.PivotArea.TheActivePivot;
        // Parenting under the pivot makes the active pivot follow the rotations MoveItem applies.
        activePivot.transform.parent = _pivotId.transform;
        activePivot.transform.ZeroOutLocal();
    }

    public void AddItemRender(Transform itemRender)
    {
        UseActivePivot();
    }

    public void ExamineItem()
    {
        if (theItem == null) return;

        theItem.OnInspect.Invoke();

        // Only the first visible point runs its action and shows the text.
        foreach (var examinePoint in theItem.ExaminePoints.Where(examinePoint => examinePoint.IsVisible(theCamera, true)))
        {
            examinePoint.RunExaminationAction();
            theItem.DisplayExamineText();
            break;
        }
    }

    public void HideMenu()
    {
        foreach (var examinePoint in theItem.ExaminePoints)
        {
            examinePoint.Unhighlight();
        }
        // Clearing HasItem also hides the touch button, which reads this flag every frame.
        ExamineMenuModel.HasItem = false;
        gameObject.SetActive(false);
        theItem.ReturnItemToHolding(false);
        theItem = null;
    }
    
    public void ShowMenu()
    {
        gameObject.SetActive(true);
        if (theItem != null) theItem.OnExamination.Invoke();
    }
}
