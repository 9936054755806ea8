/*
 * Marker examine point; RecordFactory turns it into the trigger for SetToBSide.
 */
using UnityEngine;

public class RecordBSide : ItemExaminePointId {}
