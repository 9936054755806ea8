namespace Beldetra.Common
{
	/// <summary>
	/// Animator layer indexes for AnimationEventHandler.SetLayer.
	/// </summary>
	public static class AnimatorLayers
	{
		public const int BaseLayer = 0;
	}
}
