/*
 * Wraps one prompt button. Visibility passes through to a CanvasGroupFader, and Press plays a
 * short shrink-and-return animation on ButtonImage. OnAwake records the normal scale and derives a
 * pressed scale of 80%. Press jumps straight to the pressed scale. After MaxLerpTime, GoToNormal
 * sets a new target, and Update interpolates toward it over another MaxLerpTime seconds.
 */
using System.Collections;
using Calratec.InputManager.GUI;
using Calratec.Scripts;
using UnityEngine;

namespace Beldetra.UI
{
    public class SkipAndCancelButtons : BGView
    {
        public RectTransform ButtonImage;
        public CanvasGroupFader CanvasGroup;

        Vector3 normalSize;
        Vector3 pressedSize;

        Vector3 TargetSize;
        Vector3 StartSize;
        float currentTime;
        float MaxLerpTime = 0.05f;

        protected override void OnAwake()
        {
            normalSize = ButtonImage.localScale;
            // Z is kept, so only the 2D footprint shrinks: a scale of 1,1,1 gives 0.8,0.8,1.
            pressedSize = new Vector3(ButtonImage.localScale.x * 0.8f, ButtonImage.localScale.y * 0.8f, ButtonImage.localScale.z);
            TargetSize = normalSize;
        }

        public bool Visible
        {
            get { return CanvasGroup.Visible; }
            set { CanvasGroup.Visible = value; }
        }

        public void Press()
        {
            // Unity cannot start coroutines on an inactive object, so presses on a disabled button
            // are dropped.
            if(isActiveAndEnabled)
            {
                StopAllCoroutines();

                GoToPressed();
                StartCoroutine(ResetAfterDelay());
            }
        }

        IEnumerator ResetAfterDelay()
        {
            yield return new WaitForSeconds(MaxLerpTime);
            GoToNormal();
        }

        public void GoToNormal()
        {
            StartSize = ButtonImage.localScale;
            TargetSize = normalSize;
            currentTime = 0;
        }

        public void GoToPressed()
        {
            StartSize = ButtonImage.localScale;
            TargetSize = pressedSize;
            // Setting the scale directly makes it equal TargetSize, so Update stays idle until
            // GoToNormal resets currentTime and the target.
            ButtonImage.localScale = pressedSize;
        }

        private void Update()
        {
            // Example with MaxLerpTime 0.05 and frames of 0.02 seconds: the first two frames
            // interpolate at steps 0.4 and 0.8, and the third reaches 1.2 and snaps to the target.
            if (ButtonImage.localScale != TargetSize)
            {
                currentTime += Time.deltaTime;
                float step = currentTime / MaxLerpTime;
                if (step < 1f)
                {
                    Vector3 newS = Vector3.Lerp(StartSize, TargetSize, step);
                    ButtonImage.localScale = newS;
                }
                else
                {
                    ButtonImage.localScale = TargetSize;
                }
            }
        }
    }
}
