using Beldetra.CamelotCore.Plot;
using Beldetra.WorldState;
using UnityEngine;

namespace Beldetra.Refactored
{
    public class PlayerJobTasks
    {
        public PlayerJobTasks()
        {
        }
    }
}
