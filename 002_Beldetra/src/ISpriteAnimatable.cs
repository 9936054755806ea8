/// <summary>
/// Animation step hook, linked to its neighbours through prev and next.
/// </summary>
public interface ISpriteAnimatable
{
	bool StepAnim(float time);
	ISpriteAnimatable prev { get; set; }
	ISpriteAnimatable next { get; set; }
}
