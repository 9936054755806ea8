/*
 * A grabbable item that holds only injected services; AledMugFullFactory reads them when it sets
 * up the cockpit level switch and the uses on Aled and Gertea.
 */
using Calratec;
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.InteractiveItem;
using UnityEngine;

public class AledMugFull : GrabbableItem
{
	[Inject]
	public MugTaskGenerator TheMugTaskGenerator { get; set; }
	[Inject]
	public GameSessionController SessionController { get; set; }
	[Inject]
	public GameSignals TheGameSignals { get; set; }
	[Inject]
	public UseableItem TheUseableItem { get; set; }
	[Inject]
	public Calratec.ISceneLoader TheLevelLoader { get; set; }
	[Inject]
	public GameSession Session { get; set; }
}
