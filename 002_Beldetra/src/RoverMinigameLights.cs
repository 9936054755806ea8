/*
 * Switches two object groups between an inside state and an outside state. Starting the rover
 * minigame shows Outside, and ending it shows Inside again. Listeners are added after injection
 * and removed on destroy.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.Scripts;
using UnityEngine.UI;
using Calratec.DialogueTrees;


public class RoverMinigameLights: View {
    
    [Inject] public RoverMinigameSignals TheRoverSignals {get;set;}
    [Inject] public DialogueSignalNodeSignals DialogueSignals {get;set;}
	public Transform Inside;
	public Transform Outside;

	[PostConstruct]
    public void OnConstruct() {
		// Sets the inside state at construction, before either signal has fired.
		GoInside();
		TheRoverSignals.EndMinigame.AddListener(GoInside);
		TheRoverSignals.StartRoverMinigame.AddListener(GoOutside);
    }

	protected override void OnDestroy() {
        base.OnDestroy();
		TheRoverSignals.EndMinigame.RemoveListener(GoInside);
		TheRoverSignals.StartRoverMinigame.RemoveListener(GoOutside);
	}

	void GoInside(){
		Inside.gameObject.SetActive(true);
		Outside.gameObject.SetActive(false);
	}

	void GoOutside(){
		Inside.gameObject.SetActive(false);
		Outside.gameObject.SetActive(true);
	}
}
