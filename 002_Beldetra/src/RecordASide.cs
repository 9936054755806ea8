/*
 * Marker examine point; RecordFactory turns it into the trigger for SetToASide.
 */
using UnityEngine;

public class RecordASide : ItemExaminePointId {}
