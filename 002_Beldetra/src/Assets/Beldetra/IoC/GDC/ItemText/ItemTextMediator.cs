/*
 * Connects the DisplayItemText signal to a UI label. Once registered, the mediator forwards each
 * dispatched string to ItemTextView, which writes it into its Text component.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Beldetra.IoC.GDC.ItemText
{
    public class ItemTextMediator : Mediator
    {
        [Inject] public ItemTextView view { set; get; }

        [Inject] public DisplayItemText setTextSignal { set; get; }


        public override void OnRegister()
        {
            setTextSignal.AddListener(SetText);
        }

        private void SetText(string text)
        {
            view.SetText(text);
        }
    }

    public class ItemTextView : View
    {
        public Text text;


        public void SetText(string newText)
        {
            text.text = newText;
        }
    }
}
