/*
 * Toggles the attached Camera on and off each time U is pressed; RequireComponent guarantees the
 * Camera, and Start treats it as initially shown.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
    public class HideIW : MonoBehaviour {
        private Camera _camera;
        private bool showing;

        private void Start()
        {
            showing = true;
            _camera = GetComponent<Camera>();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.U))
            {
                showing = !showing;
                _camera.enabled = showing;
            }
        }
    }
