// Stands in for EZGUI's SpriteBase: an animated sprite's playing state and callbacks; no frame advances here, so an animation plays until it is stopped.
public abstract class SpriteBase : SpriteRoot, ISpriteAnimatable
{
	public delegate void AnimCompleteDelegate(SpriteBase sprite);
	public delegate void AnimFrameDelegate(SpriteBase sprite, int frame);

	protected AnimCompleteDelegate animCompleteDelegate;
	protected AnimFrameDelegate animFrameDelegate;
	protected float framerate;

	public bool Animating { get; set; }
	public ISpriteAnimatable prev { get; set; }
	public ISpriteAnimatable next { get; set; }

	// No frame advances; still animating until stopped.
	public virtual bool StepAnim(float time)
	{
		return Animating;
	}

	public void SetAnimCompleteDelegate(AnimCompleteDelegate del)
	{
		animCompleteDelegate = del;
	}

	public void SetAnimFrameDelegate(AnimFrameDelegate del)
	{
		animFrameDelegate = del;
	}

	public void SetFramerate(float fps)
	{
		framerate = fps;
	}

	public void PauseAnim()
	{
		Animating = false;
	}

	public virtual void StopAnim()
	{
		Animating = false;
	}

	public virtual void RevertToStatic()
	{
		Animating = false;
	}

	public bool IsAnimating()
	{
		return Animating;
	}
}
