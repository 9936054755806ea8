using UnityEngine;
using Beldetra.BasicEntities;
using Calratec.ItemInstantiator;

/// <summary>
/// Marks the slider pivot under the Gertea item.
/// </summary>
public class GerteaSliderPivot : Id{}
