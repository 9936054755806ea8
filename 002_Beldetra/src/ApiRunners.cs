/*
 * Defines a per-frame runner contract. The Xbox One runner ticks the injected storage container
 * before the user handler on each update, and draws no GUI.
 */
using Calratec.Data;
using UnityEngine;

public abstract class ApiRunner 
{
    public abstract void OnUpdate();
    public abstract void OnGUI();
}

public class XboxOneRunner : ApiRunner
{
    [Inject]
    public XBoxConnectedStorageContainer StorageContainer { get;set; }

    [Inject]
    public UserHandler TheUser { get;set; }
    
    public override void OnUpdate()
    {
        StorageContainer.UpdateStorage();
        TheUser.Update();
    }

    public override void OnGUI()
    {
    }
}
