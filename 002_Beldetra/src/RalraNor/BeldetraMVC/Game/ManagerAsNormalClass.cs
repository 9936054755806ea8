/*
 * Plain-class ISomeManager in which only DoManagement logs a line; the hello and world methods do
 * nothing.
 */
using UnityEngine;

namespace RalraNor.BeldetraMVC.Game
{
    public class ManagerAsNormalClass : ISomeManager
    {
        public void DoManagement()
        {
            Debug.Log("Manager implemented as a normal class");
        }

        public void HelloMessage()
        {
        }

        public void WorldMessage()
        {
        }
    }
}
