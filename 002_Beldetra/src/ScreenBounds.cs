/*
 * Works out the aspect ratio of a screen size as a vector whose shorter side is 1.
 */
using UnityEngine;

public class ScreenBounds
{
    private readonly float _height;
    private readonly float _width;

    public ScreenBounds(float width, float height)
    {
        _width = width;
        _height = height;
    }

    public Vector2 GetRatio()
    {
        // Equal width and height skip both branches and give (1,1).
        var ratioVector = Vector2.one;

        if (_height < _width)
        {
            // 1920 by 1080 gives (1.777…, 1); 1080 by 1920 gives (1, 1.777…) through the next
            // branch.
            ratioVector.x = _width/_height;
        }

        if (_width < _height)
        {
            ratioVector.y = _height/ _width;
        }
        return ratioVector;
    }
}
