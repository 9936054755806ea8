/*
 * Plain settable state behind IExamineMenuModel: whether an item is held and where it is examined.
 */
using UnityEngine;

public class ExamineMenuModel : IExamineMenuModel
{
	public bool HasItem
	{
		get; set;
	}

	public Vector3 ExaminePosition
	{
		get; set;
	}
}
