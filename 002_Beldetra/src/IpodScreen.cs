/*
 * Shows the iPod minigame state from EndingSceneSignals. It hides the startup overlay on Start,
 * scales the progress bar by the playback fraction, and fills cover, title, band and album for
 * each new track. Listeners are added after injection and removed on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class IpodScreen : View
{
	public RectTransform BarRectTransform;
	public GameObject Startup;
	public Image CoverImage;
	public Text TrackName;
	public Text BandName;
	public Text AlbumTitle;

	[Inject]
	public EndingSceneSignals Signals { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		Signals.Start.AddListener(OnMinigameStarted);
		Signals.UpdateTrackPosition.AddListener(OnTrackUpdated);
		Signals.NewTrack.AddListener(SetTrack);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		Signals.Start.RemoveListener(OnMinigameStarted);
		Signals.UpdateTrackPosition.RemoveListener(OnTrackUpdated);
		Signals.NewTrack.RemoveListener(SetTrack);
	}

	public void OnMinigameStarted()
	{
		Startup.SetActive(false);
	}

	public void OnTrackUpdated(float newValue)
	{
		// Only the x scale changes, so 0.5 draws the bar at half its width.
		BarRectTransform.localScale = new Vector3(newValue, 1, 1);
	}

	public void SetTrack(IpodTrack newTrack)
	{
		CoverImage.sprite = newTrack.Cover;
		TrackName.text = newTrack.TrackName;
		BandName.text = newTrack.BandName;
		AlbumTitle.text = newTrack.AlbumTitle;
	}
}
