/*
 * Drives a focus point for the fridge camera. Each time the camera turns on, Focus snaps to
 * InitalFocus. On every frame the camera stays enabled, Focus eases toward DestFocus.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.signal.impl;
using Assets.Beldetra.IoC.Cinema._View;

[RequireComponent(typeof(Camera))]
public class FridgeCameraView : CameraView {
    public Transform InitalFocus;
    public Transform DestFocus;

    public Transform Focus;
    private Vector3 velocity = Vector3.zero;

    public Signal InteractFridge = new Signal();
    public Signal StopInteractFridge = new Signal();
    private const float SmoothTime = 2.0f;

    Camera _theCamera;
    private Camera TheCamera
    {
        get
        {
            if(_theCamera == null)
            {
                _theCamera = GetComponent<Camera>();
            }

            return _theCamera;
        }
    }

    /// <summary>
    /// Records that this enable has been handled, so the snap happens once per enable; disabling
    /// the camera clears it.
    /// </summary>
    bool cameraEnabled;

    private void OnCameraEnabled()
    {
        cameraEnabled = true;
        
        Focus.transform.position = InitalFocus.position;
        
    }
    
    public void Update()
    {
        if (TheCamera != null && TheCamera.enabled)
        {
            if (!cameraEnabled)
            {
                OnCameraEnabled();
            }

            
                // SmoothDamp carries its speed in velocity between frames and reaches DestFocus in
                // roughly SmoothTime, two seconds.
                Focus.transform.position = Vector3.SmoothDamp(Focus.position, DestFocus.position, ref velocity, SmoothTime);
            
        }
        else
        {
            cameraEnabled = false;
        }
    }
}
