/*
 * Shows two subtitle sprites in turn on one Image: the first call also shows the canvas, the
 * second only swaps the sprite, and the last hides the canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using Calratec.InputManager.GUI;

public class ToasterSubtitles : MonoBehaviour 
{
	public CanvasGroupFader Canvas;
	public Image Subtitle;
	public Sprite Sub1;
	public Sprite Sub2;
	public void ShowFirstSubtitle ()
	{
		Canvas.Visible = true;
		Subtitle.sprite = Sub1;
	}
	public void ShowSecondSubtitle ()
	{
		Subtitle.sprite = Sub2;
	}
	public void DisableSubitltes ()
	{
		Canvas.Visible = false;
	}
}
