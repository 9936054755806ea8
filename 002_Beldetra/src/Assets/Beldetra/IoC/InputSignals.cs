/*
 * Declares the input signal holders and the concrete input classes that tie each input to a
 * controller id. InputSignals groups button and two-axis signals; the dialog variant adds integer
 * signals for setting and choosing an option, and the cockpit variant adds nothing. Each input
 * class passes a fixed ButtonName or TwoAxisName value, cast to int, to its base from a
 * parameterless constructor marked Construct, which tells the injector to use that constructor.
 */
using Calratec.InputManager;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using Calratec.InputManager._View;

namespace Assets.Beldetra.IoC
{
    public class InputSignals
    {
        public ButtonSignal Pause = new ButtonSignal();
        public ButtonSignal Select = new ButtonSignal();
        public ButtonSignal Cancel = new ButtonSignal();
        public ButtonSignal Examine = new ButtonSignal();
        public ButtonSignal Inventory = new ButtonSignal();
        public ButtonSignal LeftAuxilliary = new ButtonSignal();
        public ButtonSignal RightAuxilliary = new ButtonSignal();
        public TwoAxisSignal Move = new TwoAxisSignal();
        public TwoAxisSignal AuxilliaryMove = new TwoAxisSignal();
        public TwoAxisSignal MenuSelect = new TwoAxisSignal();
    }

    public class DialogInputSignals : InputSignals
    {
        public Signal<int> SetSelection = new Signal<int>();
        public Signal<int> ChooseOption = new Signal<int>();
    }

    public class CockpitSimInputSignals : InputSignals
    {
    }



    public class PauseInput : GameButtonInput
    {
        [Construct]
        public PauseInput() : base((int)ButtonName.PAUSE)
        {
        }
    }
    public class SelectInput : GameButtonInput
    {
        [Construct]
        public SelectInput() : base((int)ButtonName.SELECT)
        {
        }
    }

    public class CancelInput : GameButtonInput
    {
        [Construct]
        public CancelInput() : base((int)ButtonName.CANCEL)
        {
        }
    }
    public class InventoryInput : GameButtonInput
    {
        [Construct]
        public InventoryInput() : base((int)ButtonName.INVENTORY)
        {
        }
    }

    public class ExamineInput : GameButtonInput
    {
        [Construct]
        public ExamineInput() : base((int)ButtonName.EXAMINE)
        {
        }
    }

    public class LeftAuxilliaryInput : GameButtonInput
    {
        [Construct]
        public LeftAuxilliaryInput() : base((int)ButtonName.LEFT_AUX)
        {
        }
    }

    public class RightAuxilliaryInput : GameButtonInput
    {
        [Construct]
        public RightAuxilliaryInput() : base((int)ButtonName.RIGHT_AUX)
        {
        }
    }

    /// <summary>
    /// Unlike the fixed-id classes, this one can also be created with any button id through its int
    /// constructor.
    /// </summary>
    public class ActualGameButtonInput : GameButtonInput
    {
        /// <summary>
        /// The Construct attribute makes the injector choose this SELECT default over the int
        /// overload; code that creates the input directly can pass another id.
        /// </summary>
        [Construct]
        public ActualGameButtonInput() : base((int)ButtonName.SELECT)
        {
        }

        public ActualGameButtonInput(int id) :base(id)
        {
        }
    }
    public class ActualGameTwoAxisInput : GameTwoAxisInput
    {
        /// <summary>
        /// Built by the injector, it reads the left stick, the same id MoveInput uses; the int
        /// overload selects any other axis.
        /// </summary>
        [Construct]
        public ActualGameTwoAxisInput() : base((int)TwoAxisName.LSTICK)
        {
        }

        public ActualGameTwoAxisInput(int id) : base(id)
        {
        }
    }

    public class MoveInput : GameTwoAxisInput
    {
        [Construct]
        public MoveInput() : base((int)TwoAxisName.LSTICK)
        {
        }
    }
    public class AuxiliaryMoveInput : GameTwoAxisInput
    {
        [Construct]
        public AuxiliaryMoveInput() : base((int)TwoAxisName.RSTICK)
        {
        }
    }
    public class InventorySelectInput : GameTwoAxisInput
    {
        [Construct]
        public InventorySelectInput() : base((int)TwoAxisName.DPAD)
        {
        }
    }
}
