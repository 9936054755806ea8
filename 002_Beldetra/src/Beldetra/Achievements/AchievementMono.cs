/*
 * View component that receives an IAchievementManager through injection once strange resolves its
 * bindings.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Beldetra.Achievements
{
    public class AchievementMono : View
    {
        [Inject]
        public IAchievementManager AchievementManager { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            
        }

        private void Update()
        {
            
        }
    }
}
