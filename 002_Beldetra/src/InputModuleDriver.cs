using Assets.Beldetra.IoC.GDC;
using Calratec.InputManager.Model;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;
using strange.extensions.mediation.impl;
using Beldetra.Common;

public class InputModuleDriver : View
{
    public CalratecInputModule InputModule;

    [Inject]
    public MenuSignals MenuSignals { get; set; }

    [Inject]
    public MouseCursorSelectorSignals MouseSignals { get; set; }

    [Inject]
    public IInputTypeModel InputTypeModel { get; set; }

    /// <summary>
    /// Runs after injection. Finds the CalratecInputModule through Finder and copies the injected
    /// model and signals onto it, replacing any serialized reference.
    /// </summary>
    [PostConstruct]
    public void OnConstruct()
    {
        InputModule = Finder.FindMe<CalratecInputModule>();
        InputModule.InputTypeModel = InputTypeModel;
        InputModule.MenuSignals = MenuSignals;
        InputModule.MouseSignals = MouseSignals;
    }
}
