/*
 * Steps for the toaster. They resolve the item through TelescopeItemId's sibling ToasterItemId and
 * check the attack sequence on its first animator with PopACAnimatorSignals states.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Beldetra.InteractiveItem;
using Calratec.Signals;
using Calratec.Common;

public class ToasterSteps : ItemSteps
        {
            private readonly MonoBehaviour _mono;
            public ToasterSteps(MonoBehaviour mono)
            {
                _mono = mono;
            }


            public override StandardItem GetItem()
            {
                return GetItem<ToasterItemId>();
            }

            public IEnumerator ThenTheToasterAttacksThePlayer()
            {
                var signals = new PopACAnimatorSignals();
            // Takes the first ToastSliceId found. It is resolved before any wait, so the slice
            // must already exist when the step starts.
            var toastSlice = (from p in Finder.FindAll<ToastSliceId>()
                              select p).FirstOrDefault();

            // Up to 10 s to enter the Toaster state, and up to another 10 s to leave it.
            yield return GetAnimatorReader().AssertStateEntered(signals.BaseLayer_Toaster, 10f).ToCoroutine(_mono);
                yield return GetAnimatorReader().AssertStateExit(signals.BaseLayer_Toaster, 10f).ToCoroutine(_mono);
            // After the Toaster state ends, the slice must become a direct child of Finder's root
            // within 1 s, and then Run must be entered within 8 s.
            yield return toastSlice.transform.AssertIsChildOf(Finder.GetRoot().transform, 1f).ToCoroutine(_mono);
            yield return GetAnimatorReader().AssertStateEntered(signals.BaseLayer_Run, 8f).ToCoroutine(_mono);
        }
        }
