/*
 * Fills its StandardAledItem in Unity's Start with the Animators found by FindAll, the
 * ItemDestinationId transform, the object's name and a Scope trigger, and no-op interaction
 * actions.
 */
using UnityEngine;
using System.Linq;
using Beldetra;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;

public class TelescopeAledItemId : StandardAledItemId 
{
	public StandardAledItem TheItem = new StandardAledItem();
	// Use this for initialization
	void Start () 
	{
		TheItem.TheId = this;
		TheItem.ItemAnimators = this.FindAll<Animator>().ToList();
		TheItem.TriggerName = "Scope";
		TheItem.ItemDestination = this.FindId<ItemDestinationId>().transform;
		TheItem.name = name;
		TheItem.StartInteract = delegate () {};
		TheItem.StopInteract = delegate () {};
	}

}
