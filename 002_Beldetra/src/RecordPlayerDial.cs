/*
 * Lights the dial by how close the speed is to 1. SetEmissive blends from WrongSpeed to RightSpeed
 * by 1 - |1 - value|, clamped to 0..1. So 1 is fully RightSpeed, 0.5 or 1.5 is halfway, and 0 or 2
 * is fully WrongSpeed.
 */
using UnityEngine;

using Beldetra.Common;

public class RecordPlayerDial : MonoBehaviour 
{
    public Color RightSpeed = new Color(1.2f, 2f, 1f);
    public Color WrongSpeed = new Color(0.1f, 0.1f, 0.1f);
    Material _material;

    private const float TargetVal = 1f;

    void Start()
    {
        _material = GetComponent<Renderer> ().material;
    }

    public void SetEmissive(float value)
    {
        float lerp = Mathf.Clamp(1f - Mathf.Abs(TargetVal - value), 0f, 1f);

        _material.SetColor ("_EmissionColor", Color.Lerp(WrongSpeed, RightSpeed, lerp));
    }
}
