/*
 * Declares an empty subclass of Id with no members of its own.
 */
using UnityEngine;
using Beldetra.Common;

public class RoverBodyRefId : Id
{
    
}
