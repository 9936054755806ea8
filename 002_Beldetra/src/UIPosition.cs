/*
 * Keeps a RectTransform inset according to the console horizontal and vertical scale settings. The
 * scale is applied once after injection and again every time ConsolePrefsChanged fires, and the
 * listener is removed on destroy.
 */
using Beldetra.Options;
using UnityEngine;
using strange.extensions.mediation.impl;

public class UIPosition : View
{
	private RectTransform _rectTransform;

	[Inject]
	public OptionsSaveFile optionsSaveFile { get; set; }

	public UIPosition() : base()
	{
	}

	[PostConstruct]
	public void OnConstruct()
	{
		_rectTransform = GetComponent<RectTransform>();
		optionsSaveFile.ConsolePrefsChanged.AddListener(SetScale);

		SetScale();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		optionsSaveFile.ConsolePrefsChanged.RemoveListener(SetScale);
	}

	private void SetScale()
	{
		// Half of the unused part goes on each side. For example, a HorizontalScale of 90 gives
		// offsetMin.x of 5 and offsetMax.x of -5, so the rect shrinks evenly and stays centred.
		_rectTransform.offsetMin = new Vector2((100 - optionsSaveFile.consoleOptions.HorizontalScale) / 2 , (100 - optionsSaveFile.consoleOptions.VerticalScale) / 2);
		_rectTransform.offsetMax = new Vector2(-(100 - optionsSaveFile.consoleOptions.HorizontalScale) / 2, -(100 - optionsSaveFile.consoleOptions.VerticalScale) / 2);
	}
}
