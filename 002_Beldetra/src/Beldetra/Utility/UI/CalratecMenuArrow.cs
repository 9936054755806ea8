using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Utility.UI
{
    /// <summary>
    /// One of an option select's two arrows: clicking or selecting it runs the SelectAction its
    /// option select gives it.
    /// </summary>
    public class CalratecMenuArrow : MonoBehaviour, IPointerClickHandler
    {
        public ArrowDirection direction;

        public Action SelectAction;

        public void OnPointerClick(PointerEventData eventData)
        {
            OnSelect();
        }

        public void OnSelect()
        {
            if (SelectAction != null)
            {
                SelectAction();
            }
        }
    }
}
