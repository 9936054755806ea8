/*
 * Strange command whose Execute asks the injected UI model to refresh and republish the skip and
 * cancel menu state.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;

namespace Assets.Beldetra.IoC.UI.SkipAndCancelMenu.Commands
{
	public class UIUpdateCommand : strange.extensions.command.impl.Command
	{
		[Inject]
		public IUIModel uiModel { get; set;}

		public override void Execute ()
		{
			uiModel.Update();
		}
	}
}
