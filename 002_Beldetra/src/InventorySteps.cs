/*
 * Provides coroutine steps for inventory integration tests. Given steps put items into the
 * inventory or set the selection through the scene's InventoryMono slot manager. When steps move
 * the selection or feed the Inventory button through a fake input handler. Then steps wait on the
 * inventory animator's states or check the active item and the examine menu. The host
 * MonoBehaviour sits in a static field that the static animator helpers read, so an instance must
 * be constructed before any step runs, and every instance uses the host of the most recently
 * constructed one.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Calratec.Common;
using Calratec.Signals;

public class InventorySteps
{
    static MonoBehaviour _host;
    public InventorySteps(MonoBehaviour host)
    {
        _host = host;
    }

    /// <summary>
    /// Finds the first InventoryItemSelectedId under the host and asserts it is not null before
    /// returning it, so a missing display is reported here rather than as a null reference in a
    /// later step.
    /// </summary>
    public InventoryItemSelectedId GetItemSelected()
    {
        var instance = _host.FindFirstInstance<InventoryItemSelectedId>();
        instance.AssertIsNotNull<InventoryItemSelectedId>();
        return instance;

    }

    /// <summary>
    /// Given the selected <paramref name="item"/> is active.
    /// </summary>
    public IEnumerator GivenItemIsActive(GrabbableItem item)
    {
        // The slot manager both sets the active item and pops the inventory in this one call.
        GetInventory().SlotManager.SetActiveItemAndPopInventory(item);

        //Give Time For Items To Be Added to Inventory.
        yield return new WaitForSeconds(.5f);
        yield break;
    }

    /// <summary>
    /// Then the <paramref name="itemIcon"/> should be a child of the Items Display.
    /// </summary>
    public IEnumerator ThenItemWasAddedToInventory(ItemIcon itemIcon, float timeTilFail)
    {
        // Waits up to timeTilFail for the icon's RectTransform to become a child of the transform
        // that GetItemSelected finds.
        yield return itemIcon.TheRectTransform.AssertIsChildOf(GetItemSelected().transform, timeTilFail);
    }

    public InventoryMono GetInventory()
    {
        // Resolved through Finder on every call rather than cached, so each step uses the
        // inventory present when it executes.
        return Finder.FindMe<InventoryMono>();
    }

    static AnimatorReader getAnimatorReader()
    {
        // The assert fails if no InventoryAnimatorId is found, and each call wraps that animator
        // in a new AnimatorReader.
        var animatorId = _host.FindFirstInstanceWithAssert<InventoryAnimatorId>();
        return new AnimatorReader(animatorId.TheAnimator);
    }

    static SignalStateMachineState GetSelectionSignal(int selection)
    {
        // Maps the one-based selection numbers 1 to 9 to their animator states, and each entry
        // builds its own InventoryACAnimatorSignals. A number outside 1 to 9, such as 0, makes the
        // dictionary indexer below throw KeyNotFoundException.
        var mapping = new Dictionary<int, SignalStateMachineState>()
            {
            {1, GetInventorySignals().Selection_Select1},
            {2, GetInventorySignals().Selection_Select2},
            {3, GetInventorySignals().Selection_Select3},
            {4, GetInventorySignals().Selection_Select4},
            {5, GetInventorySignals().Selection_Select5},
            {6, GetInventorySignals().Selection_Select6},
            {7, GetInventorySignals().Selection_Select7},
            {8, GetInventorySignals().Selection_Select8},
            {9, GetInventorySignals().Selection_Select9},
        };
        return mapping[selection];
    }
    public static InventoryACAnimatorSignals GetInventorySignals()
    {
        return new InventoryACAnimatorSignals();
    }

    public IEnumerator WhenPlayerMovesSelectionUp()
    {
        GetInventory().SlotManager.MoveSelectionUp();
        // UpdateSelectionIndex follows every selection change in this class, here after the move.
        GetInventory().SlotManager.UpdateSelectionIndex();
        yield return null;
    }

    public IEnumerator WhenPlayerMovesSelectionDown()
    {
        GetInventory().SlotManager.MoveSelectionDown();
        GetInventory().SlotManager.UpdateSelectionIndex();
        yield return null;
    }

    /// <summary>
    /// When The Player Opens The Inventory
    /// </summary>
    public IEnumerator WhenPlayerOpensInventory(FakeInputerHandler FakeInputer)
    {

        // Presses and releases Inventory within a single input string.
        FakeInputer.InputsAre("press > Inventory & remove > Inventory");
        // Waits about 0.7 s of scaled frame time by adding Time.deltaTime once per end of frame,
        // which is roughly 42 frames at 60 fps.
        for (float timer = 0; timer < .7f; timer += Time.deltaTime)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    public IEnumerator GivenSelectionIs(int selection)
    {
        // SetSelection takes a zero-based index, but callers pass one-based numbers.
        // GivenSelectionIs(4) sets index 3 and then waits up to 1.5 s for Selection_Select4 to be
        // entered.
        GetInventory().SlotManager.SetSelection(selection-1);
        GetInventory().SlotManager.UpdateSelectionIndex();
        yield return getAnimatorReader().AssertStateEntered(GetSelectionSignal(selection), 1.5f).ToCoroutine(_host);
    }

    public IEnumerator GivenItemIsInInventory(GrabbableItem item)
    {
        
        // The item goes straight in through InventoryMono.AddGrabItem, with no input simulated.
        GetInventory().AddGrabItem(item);

        //Give Time For Items To Be Added to Inventory.
        yield return new WaitForSeconds(.5f);
        yield break;
    }
    public IEnumerator ThenPlayerOpensInventoryInNormalMode()
    {
        // Normal mode is recognised by the animator entering the first selection state within 1.5
        // s.
        yield return ThenSelectionShouldEnter(1).ToCoroutine(_host);
    }

    public IEnumerator ThenSelectionShouldExit(int selection)
    {
        // Waits up to 1.5 s for the selection state to be left, using the same lookup as
        // ThenSelectionShouldEnter.
        yield return getAnimatorReader().AssertStateExit(GetSelectionSignal(selection), 1.5f).ToCoroutine(_host);
    }

    public IEnumerator ThenSelectionShouldEnter(int selection)
    {
        yield return getAnimatorReader().AssertStateEntered(GetSelectionSignal(selection), 1.5f).ToCoroutine(_host);
    }

    public IEnumerator ThenPlayerOpensInventoryInMothMode()
    {
        // The two waits run back to back on fresh readers: up to 1.5 s to enter OpenMoth, then up
        // to a further 2.5 s to leave it.
        var inventorySignals = new InventoryACAnimatorSignals();
        //Assert Player is in Open Inventory.
        yield return getAnimatorReader().AssertStateEntered(inventorySignals.BaseLayer_OpenMoth, 1.5f).ToCoroutine(_host);
        //Assert Player Closes Inventory after a certain amount of Time.
        yield return getAnimatorReader().AssertStateExit(inventorySignals.BaseLayer_OpenMoth, 2.5f).ToCoroutine(_host);
    }

    public IEnumerator ThenInventoryGoesToClosedEquipState()
    {
        // Waits for Close, Equip and Idle in that order, each on a new reader. The last two are
        // each allowed up to 12.5 s.
        var inventorySignals = new InventoryACAnimatorSignals();
        //Assert Inventory Closes.
        yield return getAnimatorReader().AssertStateEntered(inventorySignals.BaseLayer_Close, 1.5f).ToCoroutine(_host);
        
        //Equip Animations.
        yield return getAnimatorReader().AssertStateEntered(inventorySignals.BaseLayer_Equip, 12.5f).ToCoroutine(_host);
        yield return getAnimatorReader().AssertStateEntered(inventorySignals.BaseLayer_Idle, 12.5f).ToCoroutine(_host);
    }

    public IEnumerator ThenActiveItemEquals(GrabbableItem getMugItem)
    {
        // Compares the TheId of the active grab item with that of the expected item, and on a
        // mismatch the failure message names both.
        if (GetInventory().GetActiveGrabItem().TheId != getMugItem.TheId)
        {
            IntegrationTest.Fail("Active Item Is Not " + getMugItem.TheId + " and is " + GetInventory().GetActiveGrabItem().TheId);
        }

        yield return null;
    }

    public IEnumerator ThenExamineMenuShows()
    {
        // Checks activeSelf, so only the menu object's own active flag counts, not whether its
        // parents are active.
        if (!GetInventory().SlotManager.ExamineMenu.gameObject.activeSelf)
        {
            IntegrationTest.Fail("Examine Menu Is Not Active");
        }
        yield return null;
    }

}
