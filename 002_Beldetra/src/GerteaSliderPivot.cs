/*
 * Marker Id that GerteaFactory finds to fill GerteaItem.SliderPivot.
 */
using UnityEngine;

public class GerteaSliderPivot : Id{}
