/*
 * A serializable save record for one scene: its name and its saved ItemIo entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Beldetra.Conductor
{
    [Serializable]
    public class SceneSaveFile
    {
        public List<ItemIo> Items = new List<ItemIo>();
        public string Name = string.Empty;
    }
}
