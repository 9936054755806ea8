/*
 * Gates examining one item behind an active flag. SetItem chooses the item, Activate enables the
 * menu, and ExamineCurrentItem then runs the item's action and marks it examined.
 */
using Calratec;
using UnityEngine;

public class ExamineItemMenu
{
	public ExaminationItem ExaminationItem { get; private set; }

	public bool IsActive { get; private set; }

	public void Activate()
	{
		IsActive = true;
	}

	public void Deactivate()
	{
		IsActive = false;
	}

	public void ExamineCurrentItem()
	{
		// An inactive menu ignores the request; an active one needs SetItem to have supplied an
		// item first.
		if (!IsActive) return;

		ExaminationItem.ExamineAction();

		ExaminationItem.HasBeenExamined = true;
	}

	public void SetItem(ExaminationItem examinationItem)
	{
		ExaminationItem = examinationItem;
	}
}
