/*
 * Exposes an ItemsExamined record and a method that examines an IBeldetraItem.
 */
using Beldetra.InteractiveItem;

public interface IExaminedItems
{
	ItemsExamined ItemsExamined { get; set; }

	void ExamineItem(IBeldetraItem item);
}
