/*
 * Scene entry point. On Awake it points the game-save preference resolver at the inspector-set
 * EditorPref, then creates the test context with this view as its root.
 */
using System;
using Calratec;
using Calratec.InputManager.Model;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using strange.extensions.injector.api;
using UnityEngine;
using Object = System.Object;

public class BeldetraSaveTestBootstrap : strange.extensions.context.impl.ContextView {

    public string EditorPref = "EditorPref";

	void Awake () {

	    GameSavePrefResolver.EditorSavePref = EditorPref;
        context = new BeldetraSaveTestContext(this);
    }
}
