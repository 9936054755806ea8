/*
 * A PersistanceId whose Init override has an empty body.
 */
using UnityEngine;

public class MenuPersistanceId : PersistanceId  {
	public override void Init ()
	{
	}
}
