using UnityEngine;
using strange.extensions.command.impl;

public class LogDisplayTextCommand : Command
{

    /// <summary>
    /// Filled from the UpArrowButtonSignal string payload, so it can be an empty string.
    /// </summary>
    [Inject]
    public string displayText { get; set; }


    public override void Execute()
    {
        Debug.LogError(displayText); // using error to set to red
    }
}
