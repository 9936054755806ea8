/*
 * Strange command whose Execute forwards a cancel request to the injected UI model, which holds
 * the menu logic.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;

namespace Assets.Beldetra.IoC.UI.SkipAndCancelMenu.Commands
{
	public class UICancelCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public IUIModel uiModel { get; set;}

		public override void Execute ()
		{
			uiModel.Cancel();
		}
	}
}
