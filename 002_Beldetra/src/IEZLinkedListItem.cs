/// <summary>
/// Exposes settable prev and next links of type T for a doubly linked list.
/// </summary>
public interface IEZLinkedListItem<T>
{
	T prev { get; set; }
	T next { get; set; }
}
