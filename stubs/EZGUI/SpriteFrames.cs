// Stands in for EZGUI's CSpriteFrame, SPRITE_FRAME, Rect3D, TextureAnim and UVAnimation: a sprite's frames, clipping rectangle and named animations (plain: only their names).
public class CSpriteFrame
{
}

public struct SPRITE_FRAME
{
}

public struct Rect3D
{
}

public class TextureAnim
{
	public string name;
}

public class UVAnimation
{
	public string name;
	public int index;
}
