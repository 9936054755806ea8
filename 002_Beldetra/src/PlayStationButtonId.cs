/*
 * A marker collected by ButtonCollectionId and shown for controller input on PlayStation pads.
 */
using UnityEngine;

public class PlayStationButtonId : Id
{

}
