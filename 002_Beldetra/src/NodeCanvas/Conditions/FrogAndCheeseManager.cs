/*
 * Three dialogue-tree conditions. CheckCheese and CheckFrog read the manager lazily from
 * DialogueTree.FrogAndCheeseManager and return its NeedCheese or NeedFrog answer. While the
 * manager is null, they log an error and return false, retrying the lookup on each later check.
 * CheckFloppyInDrive looks up the floppy disk's id object again on every check.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using Beldetra.Story;

namespace NodeCanvas.Conditions
{

    [Category("BELDETRA")]
    public class CheckCheese : ConditionTask
    {
        public IFrogAndCheeseManager FrogAndCheeseManager { get; set; }

        void BindManager()
        {
            FrogAndCheeseManager = Calratec.DialogueTrees.DialogueTree.FrogAndCheeseManager;
        }

        protected override bool OnCheck()
        {
            // The lookup happens only when no manager is set, so a manager assigned through the
            // property beforehand is kept.
            if (FrogAndCheeseManager == null)
            {
                BindManager();
            }
            if (FrogAndCheeseManager != null)
            {
                return FrogAndCheeseManager.NeedCheese();
            }
            UnityEngine.Debug.LogError("FrogAndCheeseManager Null");
            return false;
        }

        protected override string info
        {
            get { return "Check if cheese is needed"; }
        }
    }

    [Category("BELDETRA")]
    public class CheckFrog : ConditionTask
    {
        /// <summary>
        /// Uses the same lazy lookup as CheckCheese but asks NeedFrog.
        /// </summary>
        public IFrogAndCheeseManager FrogAndCheeseManager { get; set; }
        protected override string info
        {
            get { return "Check if frog is needed"; }
        }

        void BindManager()
        {
            FrogAndCheeseManager = Calratec.DialogueTrees.DialogueTree.FrogAndCheeseManager;
        }

        protected override bool OnCheck()
        {
            if (FrogAndCheeseManager == null)
            {
                BindManager();
            }
            if (FrogAndCheeseManager != null)
            {
                return FrogAndCheeseManager.NeedFrog();
            }
            UnityEngine.Debug.LogError("FrogAndCheeseManager Null");
            return false;
        }
    }

    [Category("BELDETRA")]
    public class CheckFloppyInDrive : ConditionTask
    {
        protected override bool OnCheck()
        {
            // Finding no id counts as not in the drive, so the condition returns false instead of
            // throwing.
            FloppyDiskItemId floppyDiskItemId = Beldetra.Common.Finder.FindId<FloppyDiskItemId>();
            if (floppyDiskItemId != null && floppyDiskItemId.GenericItem.isInDrive())
            {
                return true;
            }
            return false;
        }

        protected override string info
        {
            get { return "Is floppy disk in drive"; }
        }
    }
}
