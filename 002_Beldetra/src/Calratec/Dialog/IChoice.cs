/*
 * Set of dialogue options keyed by int index. Options are added, fetched and selected by index,
 * and Reminder holds a lip-sync line.
 */
using System.Collections.Generic;

namespace Calratec.Dialog
{
    public interface IChoice
    {
        int Length { get; }
        ILipSync Reminder { get; set; }
        Dictionary<int, IOption> GetAllOptions();
        IOption GetOption(int index);
        void AddOption(int index, IOption option);
        void OnSelect(int index);
    }
}
