/*
 * Shows the touch examine button while the model reports an interactable point. It places the
 * button over that point by projecting the position to the screen through ExamineCamera and back
 * out through TouchButtonCam.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ExamineTouchButton : View {

    public Camera ExamineCamera;
    public Camera TouchButtonCam;

    public Transform TouchButtonObj;

    [Inject]
    public IExamineMenuModel ExamineMenuModel { get; set; }

    public void Update () 
    {
        if (ExamineMenuModel.HasItem)
        {
            TouchButtonObj.gameObject.SetActive(true);
            var screenPosition = ExamineCamera.WorldToScreenPoint(ExamineMenuModel.ExaminePosition);
            TouchButtonObj.position = TouchButtonCam.ScreenToWorldPoint(screenPosition);
        }
        else
        {
            TouchButtonObj.gameObject.SetActive(false);
        }
    }
}
