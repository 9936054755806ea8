/*
 * One selectable dialogue option. Its localized text comes from a DialogDisplay, and selecting it
 * calls the callback given at construction.
 */
using UnityEngine;
using System;

namespace Calratec.Dialog.Impl
{
    public class Option : IOption
    {
        System.Action<int> callback;
        bool visited;
        DialogDisplay text;

        public Option(DialogDisplay text, bool visited, System.Action<int> callback)
        {
            this.text = text;
            this.visited = visited;
            this.callback = callback;
        }

        public string GetText(Language language)
        {
            return text.GetDisplayText(language);
        }

        /// <summary>
        /// The callback must not be null. It receives the same index that Choice.OnSelect was
        /// called with.
        /// </summary>
        public void OnSelect(int index)
        {
            callback.Invoke(index);
        }

        public bool Visited
        {
            get { return visited; }
        }
    }
}
