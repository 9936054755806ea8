/*
 * Adds no members to PauseableId; its type alone tags the wheel selection object.
 */
using Calratec.InputManager;
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class InteractionWheelSelectionId : PauseableId
    {
    }
}
