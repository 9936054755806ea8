/*
 * A marker collected by ButtonCollectionId and shown only for keyboard and mouse input.
 */
using UnityEngine;

public class PCButtonId : Id
{

}
