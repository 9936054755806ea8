/*
 * A marker collected by ButtonCollectionId and shown for controller input on non-PlayStation pads.
 */
using UnityEngine;

public class XboxButtonId : Id
{

}
