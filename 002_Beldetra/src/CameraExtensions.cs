/*
 * Renders a camera into a temporary screen-sized RenderTexture and copies the pixels into a new
 * Texture2D. This happens either in one call or split into a render step and a read step.
 * CapturePartA must run before CapturePartB on the same camera, because B reads from the active
 * render texture that A set and then destroys the camera's target.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;


public static class CameraExtensions
{
    public static Texture2D Capture( this Camera camera )
    {
        camera.targetTexture = new RenderTexture( Screen.width, Screen.height, 0 );
        var oldRt = RenderTexture.active;
        // ReadPixels reads from RenderTexture.active, so the camera's target is made active first,
        // and the previously active texture is restored after the copy.
        RenderTexture.active = camera.targetTexture;

        camera.Render();

        Texture2D capturedTexture = new Texture2D( camera.targetTexture.width, camera.targetTexture.height );
        capturedTexture.ReadPixels( new Rect( 0, 0, camera.targetTexture.width, camera.targetTexture.height ), 0, 0 );
        capturedTexture.Apply();

        RenderTexture.active = oldRt;

        // The temporary texture is destroyed and the camera's target cleared, so the camera
        // renders to the screen again.
        UnityEngine.Object.Destroy( camera.targetTexture );
        camera.targetTexture = null;
        return capturedTexture;
    }


    public static void CapturePartA( this Camera camera )
    {
        camera.targetTexture = new RenderTexture( Screen.width, Screen.height, 0 );
        var oldRt = RenderTexture.active;
        RenderTexture.active = camera.targetTexture;
        camera.Render();
    }

    public static Texture2D CapturePartB( this Camera camera )
    {
        Texture2D capturedTexture = new Texture2D( camera.targetTexture.width, camera.targetTexture.height );
        capturedTexture.ReadPixels( new Rect( 0, 0, camera.targetTexture.width, camera.targetTexture.height ), 0, 0 );
        capturedTexture.Apply();
        UnityEngine.Object.Destroy( camera.targetTexture );
        camera.targetTexture = null;
        return capturedTexture;
    }
}
