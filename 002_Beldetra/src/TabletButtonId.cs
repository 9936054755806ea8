/*
 * A marker collected by ButtonCollectionId and shown only for touch input.
 */
using UnityEngine;

public class TabletButtonId : Id
{

}
