/*
 * Scrolls the belt texture by rate times Speed per second. The offset wraps with % 1 so it stays
 * under one unit, and the material is written only while the renderer is enabled.
 */
using UnityEngine;

public class TreadmillBelt : MonoBehaviour
{
    public float Speed;
    private Vector2 uvOffset = Vector2.zero;
    public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
    private Renderer _renderer;
    
    void Start()
    {
        _renderer = GetComponent<Renderer>();
    }
    
    void Update()
    {
        uvOffset += ( uvAnimationRate * Speed * Time.deltaTime );
        uvOffset.x = uvOffset.x % 1;
        uvOffset.y = uvOffset.y % 1;
        if( _renderer.enabled )
        {
            _renderer.material.mainTextureOffset = uvOffset;
        }
    }
}
