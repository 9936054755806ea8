/*
 * Applies a full-screen distortion pass to the camera image. Each frame, OnRenderImage checks that
 * the shader and material are usable, copies the two inspector values into the material and blits
 * the image through it. When the effect is unsupported, the image is copied unchanged.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;


public class BarrelDistortionEffect : PostEffectsBase
{

  [HideInInspector]
  public Shader distortShader;

  private Material distortMaterial;

  [Range(0.1f, 2f)]
  public float BarrenDistortion_Zoom = 1.25f;
  [Range(-2f, 2f)]
  public float BarrenDistortion_Distortion = 0.5f;

  public override bool CheckResources()
  {
    CheckSupport(false);
    distortMaterial = CheckShaderAndCreateMaterial(distortShader, distortMaterial);


    if(!isSupported)
      ReportAutoDisable();
    return isSupported;
  }

  // Called by the camera to apply the image effect
  void OnRenderImage(RenderTexture source, RenderTexture destination)
  {
    if (CheckResources() == false)
    {
      // Falling back to a plain copy keeps the destination filled when the effect cannot run.
      Graphics.Blit(source, destination);
      return;
    }

    distortMaterial.SetFloat("_Zoom", BarrenDistortion_Zoom);
    distortMaterial.SetFloat("_Distortion", BarrenDistortion_Distortion);

    Graphics.Blit(source, destination, distortMaterial);
  }
}
