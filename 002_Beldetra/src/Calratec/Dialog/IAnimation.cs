/*
 * Animation clip for a character, with its animator layer, its length and whether it may be
 * skipped.
 */
using Beldetra.Common;
using UnityEngine;

namespace Calratec.Dialog
{
    public interface IAnimation
    {
        Beldetra.Common.Characters Character { get; set;}
        AnimationClip Animation { get; set;}
		int Layer { get; set; }
        float Length { get; set;}

        bool AllowSkip { get; set;}
    }
}
