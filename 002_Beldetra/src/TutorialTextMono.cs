/*
 * Hands the inspector-assigned AllTutorialTexts to the injected ITutorialModel once injection
 * completes.
 */
using Beldetra.Tutorial;
using Beldetra.Common;
using UnityEngine;
using strange.extensions.mediation.impl;

public class TutorialTextMono : View
{
	public AllTutorialTexts TutorialTexts;
	[Inject]
	public ITutorialModel TutorialModel { get; set; }
	
	[PostConstruct]
	public void OnConstruct()
	{
		TutorialModel.SetTutorialText(TutorialTexts);
	}
	
}
