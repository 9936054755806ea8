/*
 * A slider from 0 to a MaxValue of 100, moving in steps of 2, bound to
 * consoleOptions.VerticalScale. Every change is applied and saved at once. SaveConsoleGfx raises
 * ConsolePrefsChanged, and UIPosition listens for it to move the UI.
 */
using Calratec.Menu;
using Beldetra.Options;

namespace Beldetra.Options
{
	public class VerticalAlign : CalratecSlider
	{
		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		protected override float MaxValue
		{
			get
			{
				return 100f;
			}
		}
		protected override int ChangeAmount
		{
			get
			{
				return 2;
			}
		}

		public VerticalAlign() : base()
		{
		}

		public override void Reset()
		{
			if (UnityEngine.Application.isPlaying)
			{
				optionsSaveFile.LoadConsoleGfx();
				Value = optionsSaveFile.consoleOptions.VerticalScale;
				// Calling OnValueChanged here writes the loaded value straight back and signals
				// listeners, so the layout matches the stored setting.
				OnValueChanged();
			}

			base.Reset();
		}

		public override void ApplyChanges()
		{
			optionsSaveFile.consoleOptions.VerticalScale = Value;
			optionsSaveFile.SaveConsoleGfx();
		}

		public override void OnValueChanged()
		{
			base.OnValueChanged();
			ApplyChanges();
		}
	}
}
