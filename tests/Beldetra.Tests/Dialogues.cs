using System.Collections.Generic;
using System.Reflection;
using Beldetra.Common;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.Framework;
using UnityEngine;

namespace Beldetra.Tests
{
	/// <summary>
	/// Dialogue trees built as their assets hold them, and the dialogue's screen a level holds.
	/// </summary>
	public static class Dialogues
	{
		/// <summary>
		/// The choice node of the trees' assets (NodeCanvas's multiple choice, which no game code
		/// names): asks for its options and follows the out connection of the one picked.
		/// </summary>
		public class ChoiceNode : Calratec.DialogueTrees.DTNode
		{
			public List<Statement> Options = new List<Statement>();

			public override int maxOutConnections { get { return -1; } }

			protected override Status OnExecute(Component agent, IBlackboard bb)
			{
				var options = new Dictionary<IStatement, int>();
				for (int i = 0; i < Options.Count; i++)
				{
					options[Options[i]] = i;
				}
				CalratecDialogueTree.RequestMultipleChoices(new DialogueOptionsInfo(null, options, 0f, picked =>
				{
					status = Status.Success;
					DLGTree.Continue(picked);
				}));
				return Status.Running;
			}
		}

		public static Statement Line(string text, float length = 1f, AnimationClip face = null, AudioClip voice = null)
		{
			var lipSync = ScriptableObject.CreateInstance<LipSyncSO>();
			lipSync.Character = Characters.CE;
			lipSync.Length = length;
			lipSync.Animation = face;
			lipSync.Audio = voice;
			lipSync.Subtitles = new DialogDisplay();
			lipSync.Subtitles.Add(Language.English, text);
			lipSync.ChoiceText = new DialogDisplay();
			lipSync.ChoiceText.Add(Language.English, text);
			return new Statement { LipSync = lipSync };
		}

		public static T Node<T>(DialogueTree tree, Node parent) where T : Node
		{
			T added = tree.AddNode<T>();
			if (parent != null)
			{
				tree.ConnectNodes(parent, added);
			}
			return added;
		}

		public static StatementNode Say(DialogueTree tree, Node parent, Statement statement)
		{
			StatementNode said = Node<StatementNode>(tree, parent);
			said.statement = statement;
			return said;
		}

		public static ProgressStory Progress(DialogueTree tree, Node parent, StoryStates state)
		{
			ProgressStory progressed = Node<ProgressStory>(tree, parent);
			typeof(ProgressStory).GetField("storyState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(progressed, state);
			return progressed;
		}

		/// <summary>
		/// A dialogue the level holds, played when an item's interaction asks for it.
		/// </summary>
		public static DTOwner Owner(GameObject scene)
		{
			return Level.Add<DTOwner>("Dialogue", scene, owner =>
			{
				owner.enableAction = GraphOwner.EnableAction.DoNothing;
				owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			});
		}

		/// <summary>
		/// The dialogue's screen as the level holds it: the subtitle line and two choice lines;
		/// and the face of the scene's player, with its voice.
		/// </summary>
		public class DialogueScreen
		{
			public TextRenderView Text;
			public TouchDialogueChoice[] Choices;
			public LipSyncView Face;

			public DialogueScreen()
			{
				Text = Object.FindObjectOfType<TextRenderView>();
				Choices = Text._textElement.ToArray();
				Face = Level.Player.GetComponent<LipSyncView>();
			}

			public void Click(int choice)
			{
				Menus.Press(Choices[choice]);
			}
		}
	}
}
