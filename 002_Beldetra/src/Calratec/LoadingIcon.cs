/*
 * Drives the loading hourglass shown during scene loads. Show and Hide signals toggle the canvas
 * fader. A hide that arrives within MinShowTime of a show is held back, and Update applies it once
 * that time has passed. SetVisiblity instead routes requests through SavingGUI, and HideHourglass
 * plays the finishing animation before releasing the icon.
 */
using Calratec.InputManager.GUI;

using strange.extensions.mediation.impl;

using UnityEngine;
using System.Collections;

namespace Calratec
{
	public class LoadingIcon : View
	{
		[Inject]
		public ISceneLoader SceneLoader { get; set; }
		[Inject]
		public SavingGUI SavingGUI { get; set; }
		[Inject]
		public LoadingIconSignals LoadingSignals { get; set; }
		

		private Animator _animator;
		private bool waitingForLoadAnimation;
		private bool activeOnAnimationFinished;
		public CanvasGroupFader CanvasGroup;
		private const float MinShowTime = 0.02f; //20ms
		private float _shownTime = 0;
		private bool _hideQueued = false;


		[PostConstruct]
		public void OnConstruct()
		{
			// The listeners are removed again in OnDestroy, so the signals keep no reference to a
			// destroyed view.
			LoadingSignals.Show.AddListener( OnShowLoadingIcon );
			LoadingSignals.Hide.AddListener( OnHideLoadingIcon );
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			LoadingSignals.Show.RemoveListener( OnShowLoadingIcon );
			LoadingSignals.Hide.RemoveListener( OnHideLoadingIcon );
		}

		private void OnShowLoadingIcon()
		{
			_shownTime = 0;
			Visible = true;
			_hideQueued = false;
		}

		private void OnHideLoadingIcon()
		{
			// Example: a Hide 0.01 s after Show sets _hideQueued; Update keeps adding frame time
			// and hides the icon on the first frame after the total passes 0.02 s.
			if (_shownTime > MinShowTime)			
			{
				Visible = false;
			}
			else
			{
				_hideQueued = true;
			}
		}

		void Update()
		{
			if (Visible)
			{
				if (_shownTime <= MinShowTime)
				{
					// Unscaled time keeps counting while Time.timeScale is zero, and it stops
					// accumulating once past the minimum.
					_shownTime += Time.unscaledDeltaTime;
				}
				else if (_hideQueued)
				{
					Visible = false;

					_hideQueued = false;
				}
			}
		}

		private bool Visible
		{
			get { return CanvasGroup.Visible; }
			set { CanvasGroup.Visible = value; }
		}

		public bool IsFadeing
		{
			get { return CanvasGroup.IsFadeing; }
		}

		protected void Start()
		{
			_animator = this.GetComponent<Animator>();
		}

		void OnEnable()
		{
			// Unity calls OnEnable before Start, so on the first enable _animator is still null
			// and the animation is not started here.
			if ( _animator != null )
			{
				_animator.Play( "LoadingHourglass" );
			}
		}

		public bool IsVisible
		{
			get { return CanvasGroup.Visible; }
		}
        
		public void SetVisiblity(bool show)
		{
			if ( show )
			{
				SavingGUI.RequestSavingIcon( this );
			}
			else
			{
				SavingGUI.FinisedWithSavingIcon( this );
			}
		}

		/// <summary>
		/// Needs the Animator cached by Start; it returns only after the finishing state is reached
		/// and the icon has been released through SavingGUI.
		/// </summary>
		public IEnumerator HideHourglass()
		{
			_animator.ResetTrigger( "loaded" );
			_animator.SetTrigger( "loaded" );

			while ( !LoadingHourglassDone )
				yield return null;

			SetVisiblity( false );
		}

		private bool LoadingHourglassDone
		{
			get { return _animator.GetCurrentAnimatorStateInfo( 0 ).IsName( "LoadingHourglassDone" ); }
		}
	}
}
