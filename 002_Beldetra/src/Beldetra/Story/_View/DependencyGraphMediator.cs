/*
 * Strange mediator for a DependencyGraphOwner view; registration does nothing, and its private
 * SetStoryStates only passes an ActiveStates value on through the SetActiveStates signal.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Story.Model;
using NodeCanvas.DependencyGraph;
using strange.extensions.mediation.impl;

namespace Beldetra.Story._View
{
	/// <summary>
	/// Dependency graph mediator. DEPRECIATED
	/// </summary>
	public class DependencyGraphMediator : Mediator
	{
		[Inject]
		public DependencyGraphOwner view{ get; set;}
		[Inject]
		public SetActiveStates setActiveStates{ get; set;}

		public override void OnRegister ()
		{

		}

		void SetStoryStates(ActiveStates states)
		{		
			setActiveStates.Dispatch(states);
		}
	}
}
