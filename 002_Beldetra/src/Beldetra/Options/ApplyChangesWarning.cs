/*
 * Shows a warning panel that offers to revert or apply pending changes. On awake it finds its
 * child RevertChanges and ApplyChanges controls and points both at OnExit. Submitting either one
 * hides the panel, hands control back to the previous menu, and then runs whatever ActionOnExit
 * the caller stored. Going back instead restores the selection that was current when the panel was
 * enabled.
 */
using System;
using Calratec;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Options
{
	public class ApplyChangesWarning : SubMenu
	{
		private GameObject selectOnBack;

		private RevertChanges _revert;
		private ApplyChanges _gfxApply;

		public ApplyChangesWarning() : base()
		{
		}

		protected override void OnAwake()
		{
			base.OnAwake();
			_revert = GetComponentInChildren<RevertChanges>();
			_gfxApply = GetComponentInChildren<ApplyChanges>();


			// Both buttons end in OnExit, so whichever is submitted, the panel closes before the
			// stored navigation runs.
			_revert.ActionOnSubmit += OnExit;
			_gfxApply.ActionOnSubmit += OnExit;
		}

        public void SetAppliesToGameObject(GameObject go)
        {
            // Both child controls receive the same target, so revert and apply act on one object.
            _revert.ApplyTo = go;
            _gfxApply.ApplyTo = go;
        }

		/// <summary>
		/// It starts as an empty lambda so OnExit can call it without a null check. GFXOptionSelect
		/// replaces it before making the panel visible.
		/// </summary>
		public Action ActionOnExit = () => {};

		private void OnExit()
		{
			Hide();
			ActionOnExit();
		}
		
		private void Hide()
		{
			current = back;
			Visible = false;
		}

		protected override void OnBack()
		{
			// Back is handled only while this panel is the current menu, so a back press meant for
			// another menu does not close it.
			if (current == this)
			{
				menuSignals.SetSelectedGameObject.Dispatch(selectOnBack);
				Hide();
			}
		}

		protected virtual void OnEnable()
		{
			if (EventSystem.current != null)
			{
				// The control that had focus when the panel opened is recorded here, so OnBack can
				// hand focus back to it.
				selectOnBack = EventSystem.current.currentSelectedGameObject;
			}
			base.OnEnable();
		}
	}
}
