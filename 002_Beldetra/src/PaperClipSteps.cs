/*
 * Steps for the paper clip: the inherited grabbable-item steps, with the item lookup narrowed to
 * PaperClipItemId.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Beldetra.InteractiveItem;
using Calratec.Signals;
using Calratec.Common;


public class PaperClipSteps : GrabbableItemSteps
        {
            private readonly MonoBehaviour _mono;
            public PaperClipSteps(MonoBehaviour mono) : base(mono)
            {
                _mono = mono;
            }

            public override StandardItem GetItem()
            {
                return GetItem<PaperClipItemId>();
            }
        }
