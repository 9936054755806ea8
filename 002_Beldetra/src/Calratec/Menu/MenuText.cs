/*
 * Shows localized text from a MenuTextSO on the GameObject's UI Text, or on its TextMesh when it
 * has no Text. After injection it picks the component, writes the text for the current language,
 * and subscribes the matching handler to LanguageChanged so the text is rewritten on each language
 * switch. OnDestroy removes those subscriptions.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
namespace Calratec.Menu
{
    public class MenuText : View
    {
        public MenuTextSO MenuTextSO;
        Text _textField;
        TextMesh _textMesh;

        [Inject]
        public LanguageSignals LanguageSignal { get; set; }

        [Inject]
        public ILanguageModel LanguageModel { get; set; }

        public void SetMenuText(MenuTextSO newText)
        {
            this.MenuTextSO = newText;
            // This refreshes only through the Text path, so on an object with only a TextMesh the
            // new asset appears on the next language change.
            OnLanguageChangedText();
        }

        [PostConstruct]
        public virtual void OnConstruct()
        {
            // Without a MenuTextSO nothing is looked up or subscribed, so the text is never set.
            if (this.MenuTextSO == null)
            {
                Debug.LogError("Null MenuTextSO on object: " + gameObject.name);
                return;
            }

            _textField = gameObject.GetComponent<Text>(); 


            // A Text component takes priority. If there is neither a Text nor a TextMesh, no
            // listener is added.
            if (_textField == null)
            {

                _textMesh = gameObject.GetComponent<TextMesh>();
                if (_textMesh != null)
                {
                    LanguageSignal.LanguageChanged.AddListener(OnLanguageChangedTextMesh);
                    OnLanguageChangedTextMesh();
                }
            }
            else
            {
                LanguageSignal.LanguageChanged.AddListener(OnLanguageChangedText);
                OnLanguageChangedText();
            }
            
        }

        protected override void OnDestroy()
        {
            if (LanguageSignal != null)
            {
                // Both handlers are removed because either one may have been added.
                LanguageSignal.LanguageChanged.RemoveListener(OnLanguageChangedText);
                LanguageSignal.LanguageChanged.RemoveListener(OnLanguageChangedTextMesh);
            }
            base.OnDestroy();
        }


        public virtual void OnLanguageChangedText()
        {
            if (_textField != null)
            {

                _textField.text = MenuTextSO.GetText(LanguageModel.GetLanguage());
            }
        }

        protected virtual void OnLanguageChangedTextMesh()
        {
            if (_textMesh != null)
            {
                _textMesh.text = MenuTextSO.GetText(LanguageModel.GetLanguage());
            }
        }
    }
}
