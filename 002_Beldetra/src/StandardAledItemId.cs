/*
 * An empty Id base plus a plain item record whose two interaction actions default to no-op
 * delegates, so invoking them needs no null check.
 */
using UnityEngine;
using System.Collections.Generic;
using Beldetra;

public class StandardAledItemId : Id 
{
	
}
public class StandardAledItem
{
	public System.Action StartInteract = delegate(){};
	public System.Action StopInteract = delegate () {};
	public List <Animator> ItemAnimators = new List<Animator>();
	public Transform ItemDestination;
	public string name = string.Empty;
	public string TriggerName = string.Empty;
	public Id TheId;
}
