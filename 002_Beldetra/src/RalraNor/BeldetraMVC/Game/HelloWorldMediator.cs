/*
 * Connects the view's signals to the injected application signals. On registration, each view
 * signal gets the matching signal's Dispatch as a listener, so a button click or a Return key
 * press dispatches the bound command. OnRemove detaches the same three listeners.
 */
using strange.extensions.mediation.impl;
using RalraNor.BeldetraMVC.Game;

namespace RalraNor.BeldetraMVC.Game
{
	public class HelloWorldMediator : Mediator
	{
		[Inject]
		public HelloWorldView TheView { get; set; }

        [Inject]
        public DoManagementSignal DoManagement { get; set; }

        [Inject]
		public HelloButtonSignal HelloSignal {get;set;}

		[Inject]
		public WorldButtonSignal WorldSignal {get;set;}

		[Inject]
		public UpArrowButtonSignal UpArrowSignal {get;set;}

		public override void OnRegister()
		{
			// Listen to the view
			TheView.HelloButtonClicked.AddListener( HelloSignal.Dispatch );
			TheView.WorldButtonClicked.AddListener( WorldSignal.Dispatch );
			TheView.UpArrowPressedDown.AddListener( UpArrowSignal.Dispatch );
		}

		public override void OnRemove()
		{
			TheView.HelloButtonClicked.RemoveListener( HelloSignal.Dispatch );
			TheView.WorldButtonClicked.RemoveListener( WorldSignal.Dispatch );
			TheView.UpArrowPressedDown.RemoveListener( UpArrowSignal.Dispatch );
		}
	}
}
