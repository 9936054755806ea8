/*
 * Stores display text per language in a serializable dictionary and looks it up with an English
 * fallback.
 */
namespace Calratec.Dialog
{
    using UnityEngine;

    [System.Serializable()]
    public class DialogDisplay
    {
        [SerializeField]
        public DictionaryOfLanguageAndString displayMap = new DictionaryOfLanguageAndString();

        /// <summary>
        /// If the requested language has no entry or an empty one, the English entry is looked up
        /// instead. That result is returned even when English is also missing.
        /// </summary>
        public string GetDisplayText(Language langauge)
        {
            string text = string.Empty;
            displayMap.TryGetValue(langauge, out text);
            if (string.IsNullOrEmpty(text))
            {
                displayMap.TryGetValue(Language.English, out text);
            }
            return text;
        }

        /// <summary>
        /// An existing entry is removed before adding, so a second Add for the same language
        /// replaces the first text.
        /// </summary>
        public void Add(Language langauge, string text)
        {
            if (displayMap.ContainsKey(langauge))
            {
                displayMap.Remove(langauge);
                displayMap.Add(langauge, text);
            }
            else
            {
                displayMap.Add(langauge, text);
            }
        }

        /// <summary>
        /// Removing a language that has no entry does nothing.
        /// </summary>
        public void Remove(Language langauge)
        {
            if (displayMap.ContainsKey(langauge))
            {
                displayMap.Remove(langauge);
            }
        }

        public void Clear()
        {
            displayMap.Clear();
        }
    }
    [System.Serializable()]
    public class DictionaryOfLanguageAndString: DictionaryWrapper<Language, string> { }

}
