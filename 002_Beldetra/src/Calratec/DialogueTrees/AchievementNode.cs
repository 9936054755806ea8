/*
 * Unlocks one achievement from a dialogue tree. When the node runs, it maps its
 * AchievementToUnlock value to the matching call on the static DialogueTree.AchievementManager and
 * then continues the tree with index 0. Execution marks the node Running, and the work finishes
 * inside the same call.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using NodeCanvas;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;
using Beldetra.Achievements;

namespace Calratec.DialogueTrees {
	[Description("Unlock Achievement.")]
	[Name("Achievement")]
	public class AchievementNode : DTNode {
		/// <summary>
		/// Set per node, this value picks the single manager call that Continue makes.
		/// </summary>
		public AchievementID AchievementToUnlock;

		public AchievementNode () {
			
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {
			// Running is set before Continue, so status holds it while the tree advances from
			// inside this call. Whatever status holds afterwards is what gets returned.
			status = Status.Running;
			Continue ();
			return status;
		}

		void Continue () {
			// DialogueTree.AchievementManager must be assigned before any listed value is reached,
			// because every case calls through it. A value with no case unlocks nothing but still
			// reaches the Continue call below.
			switch (AchievementToUnlock) {
			case AchievementID.StareAled:
				DialogueTree.AchievementManager.StareAled ();
				break;
			case AchievementID.GravitySimulationSwitch:
				DialogueTree.AchievementManager.ExamineGravitySwitch ();
				break;
			case AchievementID.PosionCup:
				DialogueTree.AchievementManager.PosionCup ();
				break;
			case AchievementID.TalkGertea:
				DialogueTree.AchievementManager.TalkGertea ();
				break;
			case AchievementID.WrongCup:
				DialogueTree.AchievementManager.WrongCup ();
				break;
			case AchievementID.CrackWindscreen:
				DialogueTree.AchievementManager.CrackWindscreen ();
				break;
			case AchievementID.TakeClippy:
				DialogueTree.AchievementManager.FindClippy ();
				break;
			case AchievementID.LockDrivers:
				DialogueTree.AchievementManager.LockDriver ();
				break;
			case AchievementID.ThrowTea:
				DialogueTree.AchievementManager.ThrowTeaOverAled ();
				break;
			case AchievementID.WorkoutTreadmill:
				DialogueTree.AchievementManager.WorkoutTreadmill ();
				break;
			case AchievementID.UseLadder:
				DialogueTree.AchievementManager.UseLadder ();
				break;
			case AchievementID.FindMotor:
				DialogueTree.AchievementManager.FindMotor ();
				break;
			case AchievementID.FindFrenchCamp:
				DialogueTree.AchievementManager.LocateFrenchCamp ();
				break;
			case AchievementID.ExamineRocks:
				DialogueTree.AchievementManager.ExamineRocks ();
				break;
			case AchievementID.DistractAnotine:
				DialogueTree.AchievementManager.DistractAntoine ();
				break;
			case AchievementID.IdleLiberty:
				DialogueTree.AchievementManager.IdleLiberty ();
				break;
			case AchievementID.SchrodingersAchievement:
				DialogueTree.AchievementManager.ExamineCatBox ();
				break;
			case AchievementID.SleepFrogs:
				DialogueTree.AchievementManager.SleepFrogs ();
				break;
			case AchievementID.FrogFail:
				DialogueTree.AchievementManager.FailFrog ();
				break;
			case AchievementID.SaveTypewriter:
				DialogueTree.AchievementManager.SaveTypewriter ();
				break;
			case AchievementID.CheesePlease:
				DialogueTree.AchievementManager.CheesePlease ();
				break;
			case AchievementID.Bubbles:
				DialogueTree.AchievementManager.Bubbles ();
				break;
			case AchievementID.FinishGame:
				DialogueTree.AchievementManager.FinishGame ();
				break;
			}

			// This runs after the switch in every case, including unmatched values, so the
			// dialogue moves on without waiting on this node.
			CalratecDialogueTree.Continue (0);
		}
	}
}
