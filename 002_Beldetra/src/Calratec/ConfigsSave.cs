using System;
using UnityEngine;

namespace Calratec
{
    /// <summary>
    /// 	To change the startup parameters of the Calratec code and libs, edit this file.
    /// </summary>
    [Serializable()]
    public class ConfigsSave
    {
        /// <summary>
        /// Uninitialized flags are all false. Configs creates a fresh instance, so every option
        /// starts off until something sets it.
        /// </summary>
        public bool OptInToBuildTargetChanges;

        /// <summary>
        /// Set this to false to remove the runner GUI display from the project.
        /// </summary>
        public bool EnableRunnerGUI;

        /// <summary>
        /// Turn off or on the BG_LOG class entirely.
        /// </summary>
        public bool UseBG_LOG;

        /// <summary>
        /// Prevents writes to the on screen log, and erases all the configuration
        /// and messages currently written to the on screen log.
        /// </summary>
        public bool UseBG_LOG_TO_SCREEN;

        /// <summary>
        /// Updates the scene view and game view to draw debug ray lines
        /// in the Debug.Draw console.
        /// </summary>
        public bool UseBG_DRAW_RAYS;

        /// <summary>
        /// Sets the flag to true that will attempt to initialize Steam.
        /// </summary>
        public bool UseBG_STEAM;
    }
}
