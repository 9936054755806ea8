/*
 * Xbox initializer that subscribes to PLM events after injection and unsubscribes on Terminate,
 * through overridable seams. Suspend and resume handlers forward to the inherited signals, and
 * suspend also signals readiness through a seam. Resource changes raise the constrained or
 * returned signal only when the state actually flips. Full initialization is delegated to a seam
 * that returns true unless overridden.
 */
using strange.extensions.signal.impl;
using Calratec;
using UnityEngine;

    public class XboxInitializer : Initializer
    {
        bool _isConstrained;

        public XboxInitializer() : base()
        {
        }
        
        [PostConstruct]
        public void OnConstruct()
        {
            Seam_SubscribeToPlmEvents();
        }
        
        public static void Initialize()
        {
            Debug.Log("Init XboxPlugins");
        }
        
        public override void Terminate()
        {
            Seam_UnsubscribeFromPlmEvents();
        }
        
        void onSuspending()
        {
            OnSuspending.Dispatch();
		    Seam_XboxOnePLM_AmReadyToSuspendNow();
        }
        
        void onResuming(double secondssuspended)
        {
            OnResuming.Dispatch();
        }
        
        void onResourceAvailabilityChanged(bool amconstrained)
        {
            // Repeated notifications with the same value are ignored; for example, true, true,
            // false dispatches OnConstrained once, then OnReturnFromConstrained once. The flag
            // starts false, so an initial false does nothing.
            if (_isConstrained != amconstrained)
            {
                _isConstrained = amconstrained;
                if(_isConstrained)
                    OnConstrained.Dispatch();
                else
                    OnReturnFromConstrained.Dispatch();
            }
        }
        
        //##################################################################
	    public override bool IsFullyInitialized { 
            get {
                return Seam_IsFullyInitialized();
            }
        }
        //##################################################################
        
        // Seams
        // --------------------------------------
        
        public virtual void Seam_InitialisePlugins()
        {
        }
        
        public virtual void Seam_XboxOnePLM_AmReadyToSuspendNow()
        {
        }
        
        public virtual bool Seam_IsFullyInitialized()
        {
            return true;
        }
        
        public virtual void Seam_SubscribeToPlmEvents()
        {
        }
        
        public virtual void Seam_UnsubscribeFromPlmEvents()
        {
        }
    }
