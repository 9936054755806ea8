/*
 * Sets the render camera, either with no argument or from a passed-in camera.
 */
using UnityEngine;

public interface IUseCamera
{
	void SetCamera();
	void SetCamera(Camera c);
	Camera RenderCamera { get; set; }
}
