using System.Collections.Generic;

namespace Calratec.InputManager
{
    /// <summary>
    /// This interface is used for Input Mappings (PlayerControls.cs)
    /// </summary>
    public interface IMappedInputs
    {
        /// <summary>
        /// Button and two-axis inputs live in separate dictionaries keyed by int id, so the same id
        /// can appear in both.
        /// </summary>
        Dictionary<int, IControl> ButtonInputs { get; }
        Dictionary<int, ITwoAxisControl> TwoAxisInputs { get; }

        /// <summary>
        /// Uses the button input stored under this Id
        /// </summary>
        /// <param name="id">Id for consuming this button in the future</param>
        void UseButtonInput(int id);

        /// <summary>
        /// Uses the two axis input stored under this Id
        /// </summary>
        /// <param name="id">Id for consuming this input in the future</param>
        void UseTwoAxisInput(int id);
    }
}
