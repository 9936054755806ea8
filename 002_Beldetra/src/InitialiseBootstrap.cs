/*
 * Awake builds the InitialiseContext for this view, and Start then calls Init on the injected
 * GameSessionController, which needs that property set between the two.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

#pragma warning disable 219, 414
using Calratec.InputManager;
using Calratec;
using Beldetra;
using Beldetra.Options;
using strange.extensions.context.impl;

public class InitialiseBootstrap : ContextView {
    [Inject]
    public GameSessionController TheGameSessionController { get; set; }
	
	void Awake() {
		context = new InitialiseContext(this);
	}

    void Start() {
        TheGameSessionController.Init();
	}
}
