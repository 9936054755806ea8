/*
 * Dialogue-tree condition that is true once RocksExamined holds two or more entries, e.g. a count
 * of 2 passes and 1 fails. The rock manager is read lazily from DialogueTree.RockManager. While it
 * is still null, the check logs an error, returns false and retries the lookup on the next check.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace NodeCanvas.Conditions
{

    [Category("BELDETRA")]
    public class CheckRockCount : ConditionTask
    {

        public IRockManager RockManager { get; set; }
        protected override string info
        {
            get { return "Check if more than two rocks have been examined"; }
        }

        void BindManager()
        {
            RockManager = Calratec.DialogueTrees.DialogueTree.RockManager;
        }

        protected override bool OnCheck()
        {
            if (RockManager == null)
            {
                BindManager();
            }
            if (RockManager != null)
            {
                return RockManager.RocksExamined.Count > 1;
            }
            UnityEngine.Debug.LogError("RockManager Null");
            return false;
        }
    }
}
