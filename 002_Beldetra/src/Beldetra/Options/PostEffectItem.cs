/*
 * Empty subclass that marks the toggles controlling post effects.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class PostEffectItem : GFXToggleOptionSelect
    {

    }
}
