/*
 * Toggles the CanvasGroup's alpha between 1 and 0 on each U press; only alpha changes, so the
 * group's interactable and raycast-blocking settings stay as they were.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]
    public class HideUi : MonoBehaviour {
        private CanvasGroup _canvasGroup;
        private bool showing;

        private void Start()
        {
            showing = true;
            _canvasGroup = GetComponent<CanvasGroup>();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.U))
            {
                showing = !showing;
                _canvasGroup.alpha = showing ? 1 : 0;
            }
        }
    }
