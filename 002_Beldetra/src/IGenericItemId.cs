/*
 * Declares an item holder with a settable factory, the created item, item creation, three init
 * hooks, and per-frame update and late-update hooks.
 */
using Beldetra.InteractiveItem;

public interface IGenericItemId<TItem>
	where TItem : IBeldetraItem
{

	IItemFactory GenericFactory
	{
		get;
		set;
	}
	TItem GenericItem
	{
		get;
		set;
	}

	void CreateGenericItem();
	void InitItem();
	void InitPostItems();
	void InitPostLoad();
	void OnUpdate();
	void OnLateUpdate();
}
