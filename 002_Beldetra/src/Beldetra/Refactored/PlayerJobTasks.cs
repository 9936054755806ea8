/*
 * An empty class whose only member is a parameterless constructor.
 */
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
