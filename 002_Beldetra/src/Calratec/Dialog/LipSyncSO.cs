/*
 * A Unity asset for one spoken line. It holds the speaking character, audio and animation clips, a
 * length, and subtitles and choice text. Each text is stored per language in a DialogDisplay, so
 * lookups use its English fallback.
 */
namespace Calratec.Dialog {

    using UnityEngine;
    using Beldetra.Common;

    [System.Serializable()]
    public class LipSyncSO : ScriptableObject, ILipSync
    {
        [SerializeField]
        private Characters character;
        [SerializeField]
        private AudioClip audio;
        [SerializeField]
        private AnimationClip animation;
        [SerializeField]
        private float length;
        /// <summary>
        /// This field has no initializer. AddSubtitle needs Subtitles to be assigned first, while
        /// GetSubtitle returns an empty string when it is unset.
        /// </summary>
        [SerializeField]
        private DialogDisplay subtitles;
        /// <summary>
        /// Created with the object, so choice text can be read or added on a fresh instance without
        /// assigning ChoiceText first.
        /// </summary>
        [SerializeField]
        private DialogDisplay choiceText = new DialogDisplay();

        /// <summary>
        /// Returns the Unity object name of the asset.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// For example, with no subtitles set, any language returns an empty string. With subtitles
        /// set, a missing language falls back to the English entry.
        /// </summary>
        public string GetSubtitle(Language langauge)
        {
            if (subtitles != null) return subtitles.GetDisplayText(langauge);
            return string.Empty;
        }

        public void AddSubtitle(Language langauge, string text)
        {
            subtitles.Add(langauge, text);
        }

        public string GetChoiceText(Language langauge)
        {
            return choiceText.GetDisplayText(langauge);
        }

        public void AddChoiceText(Language langauge, string text)
        {
            choiceText.Add(langauge, text);
        }

        public Characters Character
        {
            get { return character; }
            set { character = value; }
        }

        public AudioClip Audio
        {
            get { return audio; }
            set { audio = value; }
        }

        public AnimationClip Animation
        {
            get { return animation; }
            set { animation = value; }
        }

        public float Length
        {
            get { return length; }
            set { length = value; }
        }

        public DialogDisplay Subtitles
        {
            get { return subtitles; }
            set { subtitles = value; }
        }

        public DialogDisplay ChoiceText
        {
            get { return choiceText; }
            set { choiceText = value; }
        }

    }
}
