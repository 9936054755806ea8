/*
 * Holds a dialogue choice's options keyed by integer index, plus an optional reminder lip sync.
 * Options are found by key, not by position, so indices need not be contiguous. Length only counts
 * entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Calratec.Dialog.Impl
{

    public class Choice : IChoice
    {
        public Choice()
        {}

        private ILipSync _reminder;
        public ILipSync Reminder
        {
            get { return _reminder; }
            set { _reminder = value; }
        }

        private Dictionary<int, IOption> _allOptions = new Dictionary<int, IOption>();
        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by callers affect this choice.
        /// </summary>
        public Dictionary<int, IOption> GetAllOptions()
        {
            return _allOptions;
        }

        public IOption GetOption(int index)
        {
            IOption o;
            _allOptions.TryGetValue(index, out o);
            return o;
        }

        /// <summary>
        /// If the index is already used, an error is logged and the first option is kept.
        /// </summary>
        public void AddOption(int index, IOption option)
        {
            if (!_allOptions.ContainsKey(index)) {
                _allOptions.Add(index, option);
            } else {
                Debug.LogError("Trying to add two choices with the same index. Ignoring second occurance.");
            }
        }

        /// <summary>
        /// Forwards the selection to the option at that index. An unknown index does nothing.
        /// </summary>
        public void OnSelect(int index)
        {
            IOption o;
            _allOptions.TryGetValue(index, out o);
            if(o != null)
            {
                o.OnSelect(index);
            }
        }

        public int Length
        {
            get { return _allOptions.Count; }
        }
    }
}
