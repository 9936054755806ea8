/*
 * Fakes chain motion by scrolling the texture. Rotate adds an offset scaled by uvAnimationRate and
 * frame time, and LateUpdate wraps it into (-1, 1) and applies it while the renderer is enabled.
 */
using UnityEngine;

public class BicycleChain : Id
{
    public int materialIndex = 0;
    public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
    Vector2 uvOffset = Vector2.zero;

    public void Rotate(float amount)
    {
        uvOffset += (uvAnimationRate * amount * Time.deltaTime);
    }

    void LateUpdate( ) 
    {
        uvOffset.x = uvOffset.x % 1;
        uvOffset.y = uvOffset.y % 1;
        if( GetComponent<Renderer>().enabled )
        {
            GetComponent<Renderer>().material.mainTextureOffset = uvOffset;
        }
    }
}
