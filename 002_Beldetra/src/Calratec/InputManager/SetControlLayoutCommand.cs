using Calratec.InputManager._View;
using strange.extensions.command.impl;

namespace Calratec.InputManager
{
	/// <summary>
	/// Makes the layout saved under the view's PlayerPref, else the view's own MappingSaveFile, the
	/// game input map's layout; the view's own is then saved under its PlayerPref. With neither,
	/// the map keeps the layout it has.
	/// </summary>
	public class SetControlLayoutCommand : Command
	{
		[Inject]
		public ControlLayout Layout { get; set; }

		[Inject]
		public IGameInputMap GameInputMap { get; set; }

		public override void Execute()
		{
			ControlLayoutPersistance saved = null;
			if (Layout.MappingSaveFile != null)
			{
				saved = Layout.MappingSaveFile.Load(Layout.PlayerPref) as ControlLayoutPersistance;
				if (saved == null)
				{
					Layout.MappingSaveFile.Save(Layout.MappingSaveFile, Layout.PlayerPref);
				}
			}

			ControlLayoutPersistance layout = saved ?? Layout.MappingSaveFile;
			if (layout != null)
			{
				GameInputMap.Layout = layout;
			}
		}
	}
}
