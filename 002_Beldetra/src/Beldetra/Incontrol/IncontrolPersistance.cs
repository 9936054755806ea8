/*
 * Writes the assigned mapping file under the PlayerPref key on Awake, and turns its rows into an
 * IncontrolInputMap on request.
 */
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.Incontrol
{

    public class IncontrolPersistance : MonoBehaviour
    {
        public PlayerMappingsSaveFile MappingSaveFile;
        public const string PlayerPref = "PlayerControlConfig";

        private void Awake()
        {
            // The key is removed before loading, so the assigned MappingSaveFile is saved whenever
            // Load returns no PlayerMappingsSaveFile.
            PlayerPrefs.DeleteKey(PlayerPref);
            var pmsf = MappingSaveFile.Load(PlayerPref) as PlayerMappingsSaveFile;
            if (pmsf == null)
            {
                MappingSaveFile.Save(MappingSaveFile, PlayerPref);
            }
        }

        /// <summary>
        /// Builds a new map on each call; rows that share an input add several controls to it.
        /// </summary>
        public IncontrolInputMap GetInputMap()
        {
            var map = new IncontrolInputMap();

            foreach (var mapping in MappingSaveFile.PlayerMappings)
            {
                map.AddInput(mapping.BeldetraInput, mapping.InControlInput);
            }
            return map;
        }
    }
}
