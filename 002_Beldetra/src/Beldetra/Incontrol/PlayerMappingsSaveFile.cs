/*
 * Serializable rows, each pairing a game input with an InControl control; rows that repeat an
 * input bind it to several controls.
 */
using System.Collections.Generic;
using Calratec.Data;
using InControl;
using Beldetra.Common;

namespace Beldetra.Incontrol
{
    [System.Serializable]
    public class PlayerMappingsSaveFile : CalraTecPersistence
    {
        public List<PlayerMapping> PlayerMappings = new List<PlayerMapping>();
    }


    [System.Serializable]
    public class PlayerMapping
    {
        public Inputs BeldetraInput;
        public InputControlType InControlInput;
    }
}
