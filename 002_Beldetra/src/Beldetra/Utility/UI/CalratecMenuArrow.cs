using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Utility.UI
{
    /// <summary>
    /// One of an option select's two arrows: clicking or selecting it runs the SelectAction its
    /// option select gives it, while the arrow is interactable.
    /// </summary>
    public class CalratecMenuArrow : MonoBehaviour, IPointerClickHandler
    {
        public ArrowDirection direction;

        public Action SelectAction;

        /// <summary>
        /// Kept in step with its option select's interactable state.
        /// </summary>
        public bool Interactable = true;

        public void OnPointerClick(PointerEventData eventData)
        {
            OnSelect();
        }

        public void OnSelect()
        {
            if (Interactable && SelectAction != null)
            {
                SelectAction();
            }
        }
    }
}
