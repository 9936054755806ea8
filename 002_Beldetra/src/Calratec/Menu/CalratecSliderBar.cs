/*
 * CalratecSliderBar is a horizontal bar that stores a percentage from 0 to 100 and shows it by
 * scaling SelectBar's x axis. While the left button is held and the pointer is over the bar,
 * Update maps the mouse x within the bar's screen rect to that percentage. The pointer handlers
 * only track the down and inside flags that IsPressed combines.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Calratec.Extensions;
using Object = UnityEngine.Object;

namespace Calratec.Menu
{
    public class CalratecSliderBar : UIBehaviour, 
        IPointerEnterHandler, 
        IPointerExitHandler,
        IPointerDownHandler,
        IPointerUpHandler
    {

        /// <summary>
        /// Its x scale is the displayed value: Value / 100.
        /// </summary>
        public RectTransform SelectBar;
        private float sliderPerc;

        public Action OnValueChanged = () => { };

        /// <summary>
        /// Every set also rescales SelectBar, so 25 gives an x scale of 0.25.
        /// </summary>
        public float Value
        {
            get
            {
                return sliderPerc;
            }
            set
            {
                sliderPerc = value;
                SelectBar.localScale = new Vector3(this.Value / 100, 1, 1);
            }
        }

        /// <summary>
        /// Takes the initial value from the bar's scale set up in the editor, so a scale of 0.6
        /// starts at 60.
        /// </summary>
        protected override void Awake()
        {
            this.Value = this.SelectBar.localScale.x * 100;
        }

        void Update()
        {
            if (IsPressed())
            {
                Rect rect = GetComponent<RectTransform>().GetScreenRect();

                // Pointer positions outside the rect clamp to 0 or 100. Only the in-range branch
                // invokes OnValueChanged, and CalratecSlider detects either case by polling Value.
                if (Input.mousePosition.x < rect.xMin)
                {
                    Value = 0;
                }
                else if (Input.mousePosition.x > rect.xMax)
                {
                    Value = 100;
                }
                else
                {
                    float mod = rect.xMax - rect.xMin;
                    // Example: rect from 100 to 300 and mouse x at 250 gives (150 / 200) × 100 =
                    // 75.
                    Value = ((Input.mousePosition.x - rect.xMin) / mod) * 100;
                    OnValueChanged();
                }
            }
        }

        private bool isPointerDown { get; set; }

        private bool isPointerInside { get; set; }

        /// <summary>
        /// Both flags must hold, so leaving the bar mid-drag stops updates until the pointer
        /// re-enters with the button still down.
        /// </summary>
        protected bool IsPressed()
        {
            return IsActive() && (isPointerInside && isPointerDown);
        }

        /// <summary>
        /// Only the left button starts or ends a drag.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }

            this.isPointerDown = true;
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            this.isPointerInside = true;
        }
        
        public virtual void OnPointerExit(PointerEventData eventData)
        {
            this.isPointerInside = false;
        }
        
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }

            this.isPointerDown = false;
        }
    }
}
