/*
 * Builds the room adjacency graph that the show and hide lookups inherited from OcclusionTree
 * walk. OnConstruct runs after injection, so every per-room signal object is already set when it
 * is wrapped in a node. It adds nine nodes, one per room, and then links them in pairs.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.Common;

namespace Beldetra.InsideImperialise
{
	public class InsideImperialiseOcclusionModel : OcclusionTree<Rooms>
	{
		public InsideImperialiseOcclusionModel ()
		{
		}

		[Inject]
		public CockpitCinemaSignals CockpitSignals { get; set; }

		[Inject]
		public CorridorCinemaSignals CorridorSignals { get; set; }

		[Inject]
		public QuartersCinemaSignals QuartersSignals { get; set; }

		[Inject]
		public BedroomCinemaSignals BedroomSignals { get; set; }

		[Inject]
		public KitchenCinemaSignals KitchenSignals { get; set; }

		[Inject]
		public BasementCinemaSignals BasementSignals { get; set; }

		[Inject]
		public LabCinemaSignals LabSignals { get; set; }

		[Inject]
		public EngineeringCinemaSignals EngineeringSignals { get; set; }

		[Inject]
		public AirlockCinemaSignals AirlockSignals { get; set; }

		[PostConstruct]
		public void OnConstruct ()
		{
			var cockpit = new OcclusionNode<Rooms> (Rooms.Cockpit, CockpitSignals);
			var corridor = new OcclusionNode<Rooms> (Rooms.Corridor, CorridorSignals);
			var quarters = new OcclusionNode<Rooms> (Rooms.Quarters, QuartersSignals);
			var kitchen = new OcclusionNode<Rooms> (Rooms.Kitchen, KitchenSignals);
			var bedroom = new OcclusionNode<Rooms> (Rooms.Bedroom, BedroomSignals);
			var basement = new OcclusionNode<Rooms> (Rooms.Basement, BasementSignals);
			var lab = new OcclusionNode<Rooms> (Rooms.Lab, LabSignals);
			var engineering = new OcclusionNode<Rooms> (Rooms.Enginerring, EngineeringSignals);
			var airlock = new OcclusionNode<Rooms> (Rooms.Airlock, AirlockSignals);

			AddNode (cockpit);
			AddNode (corridor);
			AddNode (quarters);
			AddNode (kitchen);
			AddNode (bedroom);
			AddNode (basement);
			AddNode (lab);
			AddNode (engineering);
			AddNode (airlock);

			// The corridor joins cockpit, quarters and basement. Quarters leads on to kitchen and
			// bedroom, and basement to engineering, lab and airlock, so there is exactly one path
			// between any two rooms. For example, an item visible in Quarters and Kitchen is
			// hidden when the player enters Corridor or Bedroom.
			AddConnection (cockpit, corridor);
			AddConnection (quarters, corridor);
			AddConnection (basement, corridor);
			AddConnection (quarters, kitchen);
			AddConnection (quarters, bedroom);
			AddConnection (basement, engineering);
			AddConnection (basement, lab);
			AddConnection (basement, airlock);
		}
	}
}
