/*
 * On each NewStoryRecap, if story notifications are enabled, shows the recap text for six seconds.
 * The story id "sid_01" is skipped. The hide timer is an enumerator stepped by hand from Update.
 * Language changes refresh the text whenever metadata exists. Listeners added at construction are
 * removed in OnDestroy.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine.UI;
using Calratec.InputManager.GUI;
using Beldetra.Common;

/// <summary>
/// Story recap popup.
/// </summary>
public class StoryRecapPopup : View
{
	public CanvasGroupFader CanvasGroup;
	
	public Text RecapText;

	[Inject]
	public IStoryManager StoryManager{ get; set; }
	
	[Inject]
	public StorySignals TheStorySignals{ get; set; }

	[Inject]
	public IStoryRecapManager StoryRecapManager{ get; set; }

	[Inject]
	public LanguageSignals LanguageSignal { get; set; }

	[Inject]
	public ILanguageModel LanguageModel { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		TheStorySignals.NewStoryRecap.AddListener(OnNewRecapReached);
		LanguageSignal.LanguageChanged.AddListener(LanguageChanged);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		TheStorySignals.NewStoryRecap.RemoveListener(OnNewRecapReached);
		LanguageSignal.LanguageChanged.RemoveListener(LanguageChanged);
	}

	void LanguageChanged()
	{
		if(StoryManager.GetStoryMetadata() != null)
		{
			UpdateText();
		}
	}


	/// <summary>
	/// Advanced one step per frame by Update rather than through StartCoroutine. A new recap
	/// replaces it, restarting the six-second count; once finished, MoveNext just returns false.
	/// </summary>
	IEnumerator _hideCo;

	void Update()
	{
		if (_hideCo != null )
		{
			_hideCo.MoveNext();
		}
	}	

	void OnNewRecapReached()
	{
		if (StoryRecapManager.ShowStoryNotifications)
		{
			// Unlike LanguageChanged, this assumes GetStoryMetadata is non-null.
			if (StoryManager.GetStoryMetadata().Id.Equals("sid_01"))
			{
				return;
			}
			
			UpdateText();

			CanvasGroup.Visible = true;
			// Assigned after the fader is made visible, so the first step runs on the next Update.
			_hideCo = HideAfterTime();
		}
	}

	private void UpdateText()
	{		
		RecapText.text = StoryManager.GetStoryMetadata().Recap.GetDisplayText(LanguageModel.GetLanguage());
	}

	float _time;
	const float ShowTime = 6f;
	/// <summary>
	/// Counts real frame time, so at 60 fps the popup stays up for about 360 frames before it
	/// hides.
	/// </summary>
	IEnumerator HideAfterTime()
	{
		_time = 0;

		while (_time < ShowTime)
		{
			_time += Time.deltaTime;
			yield return null;
		}

		CanvasGroup.Visible = false;
	}
}
