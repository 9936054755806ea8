/*
 * Adds no members to Id; its type alone tags a scene object.
 */
using UnityEngine;

public class EnglishChestId : Id
{
    
}
