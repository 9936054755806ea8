/*
 * Holds an item's examine action, a linked item and its examine-state flags.
 */
using System;
using UnityEngine;

public class ExaminationItem
{
	public ExaminationItem ExaminesToExaminationItem { get; set; }
	/// <summary>
	/// Defaults to an empty lambda, so invoking it without setup does nothing.
	/// </summary>
	public Action ExamineAction = () => { };

	public bool HasExaminePoint = false;
	public bool HasBeenExamined { get; set; }
}
