/*
 * Base for pause menu entries: subclasses override ExecuteElement with their action, and the color
 * methods tint DisplayText red when selected, yellow when highlighted and white when unselected.
 */
using UnityWrappers;
using UnityEngine;

public class PauseMenuElementMono : MonoBehaviour, IPauseMenuElementMono
{
    public TextMesh DisplayText;

    /// <summary>
    /// Does nothing unless overridden.
    /// </summary>
    public virtual void ExecuteElement()
    {
    }

    public virtual void ColorToSelected()
    {
        if (this.DisplayText != null)
        {
            this.DisplayText.color = Color.red;
        }
    }

    public virtual void ColorToUnselected()
    {
        if (this.DisplayText != null)
        {
            this.DisplayText.color = Color.white;
        }
    }

    public virtual void ColorToHighlighted()
    {
        if (this.DisplayText != null)
        {
            this.DisplayText.color = Color.yellow;
        }
    }
}
