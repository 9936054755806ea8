/*
 * Exposes read-only flags on the interaction wheel's game state, such as whether the wheel is
 * open, the player is interacting, holds an item, is in dialogue or is loading. It also offers a
 * strange Signal that carries WheelStateChangeData.
 */
namespace Beldetra.InteractionWheel
{
    using strange.extensions.signal.impl;

    public interface IWheelGameMachine
    {
        bool ButtonActive { get; }

        bool CollectItems { get; }

        bool ShowExitButton { get; }

        bool WheelOpen { get; }

        bool PlayerInteracting { get; }

        bool PlayerNormal { get; }

        bool HasItem { get; }

        bool IsInInventory { get; }

        bool IsLoading { get; }

        bool IsInDialogue { get; }

        Signal<WheelStateChangeData> WheelStateChanged { get; }
    }
}
