/*
 * A label that shows the localised "no user signed in" text, re-applies it on language changes
 * while _hasUser is false, and shows or hides its CanvasGroupFader when the title menu is enabled
 * or disabled.
 */
using Calratec.InputManager.GUI;
using strange.extensions.mediation.impl;
using UnityEngine.UI;

public class CurrentUserDisplay : View
{
	[Inject]
	public ILanguageModel LanguageModel { get; set; }
	[Inject]
	public LanguageSignals LanguageSignals { get; set; }
	[Inject]
	public TitleScreenSignals TitleSignals { get; set; }

	public Text UserNameText;

	public MenuTextSO NoUserSignedInText;

	private bool _hasUser;

	private SignalHandler _signalHandler;

	private CanvasGroupFader _canvas;

	[PostConstruct(1)]
	public void OnConstruct()
	{
		_signalHandler = new SignalHandler();
		// The fader must be on the same GameObject, because Show and Hide dereference it.
		_canvas = GetComponent<CanvasGroupFader>();

		SetTextToNoUserSignedIn();

		LanguageSignals.LanguageChanged.AddListener(SetTextToNoUserSignedIn);
		TitleSignals.EnableMenu.AddListener(Show);
		TitleSignals.DisableMenu.AddListener(Hide);
	}

	protected override void OnDestroy()
	{
		// The handler is null if OnConstruct never ran, for example when injection did not happen.
		if (_signalHandler != null)
		{
			_signalHandler.RemoveAll();
		}

		LanguageSignals.LanguageChanged.RemoveListener(SetTextToNoUserSignedIn);
		TitleSignals.EnableMenu.RemoveListener(Show);
		TitleSignals.DisableMenu.RemoveListener(Hide);
	}

	private void SetTextToNoUserSignedIn()
	{
		if (!_hasUser)
		{
			UserNameText.text = NoUserSignedInText.GetText(LanguageModel.GetLanguage());
		}
	}

	private void Show()
	{
		_canvas.Visible = true;
	}

	private void Hide()
	{
		_canvas.Visible = false;
	}
}
