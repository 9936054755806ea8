/*
 * Wraps an optional Highlighter. Highlight turns on a white constant highlight with a 0.25 fade
 * and sets isHighlighted; Unhighlight clears the flag and turns the highlight off, either at once
 * or with the same fade. Every method does nothing when no Highlighter is set, and in that case
 * the flag is left unchanged as well.
 */
using System;
using HighlightingSystem;
using UnityEngine;

[Serializable]
public class HighlighterDriver
{
	private const float HIGHLIGHT_TIME_MAX = 0.2f;
	
	public Highlighter HighlightableObject;

	public bool isHighlighted
	{
		get; 
		set;
	}

	private Color _highlightColor;
	private Color _highlightColorDestination;

	private float _highlightLerpTime;

	public HighlighterDriver(){}

	public HighlighterDriver(Highlighter highlightableObject)
	{
		HighlightableObject = highlightableObject;
		// Highlighters built through this constructor also act as occluders.
		if(HighlightableObject != null)
			HighlightableObject.occluder = true;
	}

	public void SetColor(Color color)
	{
		if (HighlightableObject != null)
		{
			HighlightableObject.constantColor = color;
		}
	}

	public void UpdateLerpHighlightColor()
	{
	}

	public void Highlight()
	{
		if(HighlightableObject != null)
		{
			isHighlighted = true;
			HighlightableObject.ConstantOn(Color.white, 0.25f);
		}
	}

	public void Unhighlight(bool instant = true)
	{
		if (HighlightableObject != null)
		{
			isHighlighted = false;

			// Defaults to turning the highlight off immediately.
			if (instant)
			{
				HighlightableObject.ConstantOffImmediate();
			}
			else
			{
				HighlightableObject.ConstantOff(0.25f);
			}
		}
	}
}
