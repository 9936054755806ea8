using System.Xml.Serialization;
using UnityEngine;

namespace Calratec
{
    /// <summary>	Sets common configuration variables over the entire library. </summary>
    public static class Configs
    {
        /// <summary>
        /// 	Static reference to the on screen log.
        /// </summary>
        public static LordeNor TheOnScreenLog;

        /// <summary>
        /// 	Internal variable that saves the configs and is marked as serializable.
        /// </summary>
        public static ConfigsSave Obj;

        /// <summary>
        /// The static constructor runs once, before the first use of Configs, so Obj and
        /// TheOnScreenLog are never null when read.
        /// </summary>
        static Configs()
        {
            TheOnScreenLog = new LordeNor();
            Obj = new ConfigsSave();
            populateVars();
        }

        public static void populateVars()
        {
        }

        /// <summary>
        /// Static, so Unity never calls it by itself; it must be invoked explicitly.
        /// </summary>
        public static void Awake()
        {
            populateVars();
        }

        public static void SaveConfigs()
        {
        }

    }
}
