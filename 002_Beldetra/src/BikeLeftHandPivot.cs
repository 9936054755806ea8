/*
 * Empty Id subclass; it adds no members of its own.
 */
using UnityEngine;

public class BikeLeftHandPivot : Id
{

}
