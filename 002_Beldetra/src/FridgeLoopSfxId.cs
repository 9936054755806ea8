/*
 * Caches its object's SFXView; FridgeItem plays it on opening and stops it on closing.
 */
using Beldetra.Common;
using UnityEngine;


    public class FridgeLoopSfxId : Id
    {
        [HideInInspector]
        public SFXView Sfx;

        protected override void OnAwake()
        {
            Sfx = GetComponent<SFXView>();
        }
    }
