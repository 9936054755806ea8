/*
 * Carries per-load settings that LoadingScreen reads while a level loads. Only Level comes from
 * the constructor; the other flags keep these defaults unless set.
 */
using Beldetra.Loader;

namespace Calratec
{
	public class LoadingOptions
	{
		public Levels Level;

		public bool FadeOutWhenLoading = true;
		public bool FadeOutWhenActivating = true;
		public bool ShowLoadingText;
		public bool UnloadFirstOnMobile = true;
		public bool WaitForActivateCommand;
		public bool ConfirmActivation;

		public LoadingOptions(Levels sceneToLoad)
		{
			Level = sceneToLoad;
		}
	}
}
