namespace Calratec.InputManager.GUI
{
	/// <summary>
	/// How long on-screen displayables take to fade, in seconds.
	/// </summary>
	public class UIFadeTime
	{
		public float FadeTime;

		public UIFadeTime(float fadeTime)
		{
			FadeTime = fadeTime;
		}
	}
}
