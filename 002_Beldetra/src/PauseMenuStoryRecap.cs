/*
 * Writes the current story's recap, in the current language, into RecapText. This happens each
 * time the object is enabled after injection and on every language change, but only while story
 * metadata exists.
 */
using UnityEngine;
using Beldetra.Story.Model;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player;
using Beldetra.Story;
using Beldetra.Player.Move;
using Calratec.InputManager;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class PauseMenuStoryRecap : View {

	[Inject]
	public IStoryManager StoryManager { get; set; }
	
	public Text RecapText;

	[Inject]
	public LanguageSignals LanguageSignal { get; set; }

	[Inject]
	public ILanguageModel LanguageModel { get; set; }
	
	/// <summary>
	/// Unity can call OnEnable before injection fills StoryManager; this flag keeps OnEnable from
	/// touching it until OnConstruct has run.
	/// </summary>
	bool _construced = false;

	[PostConstruct]
	public void OnConstruct()
	{
		_construced = true;
		LanguageSignal.LanguageChanged.AddListener(LanguageChanged);
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		LanguageSignal.LanguageChanged.RemoveListener(LanguageChanged);
	}

	void OnEnable()
	{
		if(_construced && StoryManager.GetStoryMetadata() != null)
		{
			UpdateText();
		}
	}

	void LanguageChanged()
	{
		if(StoryManager.GetStoryMetadata() != null)
		{
			UpdateText();
		}
	}

	private void UpdateText()
	{		
		// Called only after GetStoryMetadata was checked non-null.
		RecapText.text = StoryManager.GetStoryMetadata().Recap.GetDisplayText(LanguageModel.GetLanguage());
	}
}
