/*
 * MonoBehaviour implementation of ISomeManager that writes each call to the Unity log, with the
 * hello and world messages at error level.
 */
using UnityEngine;

namespace RalraNor.BeldetraMVC.Game
{
    public class ManagerAsMonoBehaviour : MonoBehaviour, ISomeManager
    {
        public void DoManagement()
        {
            Debug.Log("Manager implemented as MonoBehaviour");
        }

        public void HelloMessage()
        {
            Debug.LogError("Hello Message");
        }

        public void WorldMessage()
        {
            Debug.LogError("World Message");
        }
    }
}
