/*
 * Empty marker type; CupboardItem looks it up to put the door highlighter on that object.
 */
using UnityEngine;
using Beldetra.Common;

public class CupboardDoorId : Id
{
    
}
