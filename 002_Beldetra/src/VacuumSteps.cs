/*
 * Steps for the vacuum. They resolve the item through VacuumItemId and check its attack animation
 * on the item's first animator.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Beldetra.InteractiveItem;
using Calratec.Signals;

public class VacuumSteps : ItemSteps
        {
            private readonly MonoBehaviour _mono;
            public VacuumSteps(MonoBehaviour mono)
            {
                _mono = mono;
            }

            public IEnumerator ThenTheVacuumAttacksThePlayer()
            {
                var signals = new VacuumAnimatorSignals();
                // Attack must be entered within 2 s and Idle within a further 8 s. This relies on
                // GetAnimatorReader returning a reader, which needs at least one animator on the
                // item.
                yield return GetAnimatorReader().AssertStateEntered(signals.BaseLayer_Attack, 2).ToCoroutine(_mono);
                yield return GetAnimatorReader().AssertStateEntered(signals.BaseLayer_Idle, 8).ToCoroutine(_mono);
            }

            public override StandardItem GetItem()
            {
                return GetItem<VacuumItemId>();
            }
        }
