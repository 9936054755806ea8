using System.Collections.Generic;
using System.Reflection;
using Beldetra.Common;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using NodeCanvas.Framework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Dialogue trees (job 19) and the branch each node takes.
	/// </summary>
	public class DialogueTests
	{
		/// <summary>
		/// The choice node of the trees' assets (NodeCanvas's multiple choice, which no game code
		/// names): asks for its options and follows the out connection of the one picked.
		/// </summary>
		class ChoiceNode : Calratec.DialogueTrees.DTNode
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

		static Statement line(string text, float length = 1f, AnimationClip face = null, AudioClip voice = null)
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

		static T node<T>(DialogueTree tree, Node parent) where T : Node
		{
			T added = tree.AddNode<T>();
			if (parent != null)
			{
				tree.ConnectNodes(parent, added);
			}
			return added;
		}

		static StatementNode say(DialogueTree tree, Node parent, Statement statement)
		{
			StatementNode said = node<StatementNode>(tree, parent);
			said.statement = statement;
			return said;
		}

		static ProgressStory progress(DialogueTree tree, Node parent, StoryStates state)
		{
			ProgressStory progressed = node<ProgressStory>(tree, parent);
			typeof(ProgressStory).GetField("storyState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(progressed, state);
			return progressed;
		}

		/// <summary>
		/// A dialogue the level holds, played when an item's interaction asks for it.
		/// </summary>
		static DTOwner dialogue(GameObject scene)
		{
			var owner = Inside.Add<DTOwner>(scene, "Dialogue");
			owner.enableAction = GraphOwner.EnableAction.DoNothing;
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			return owner;
		}

		/// <summary>
		/// The dialogue's screen as the level holds it: the subtitle line, two choice lines, and
		/// the player's face with its voice.
		/// </summary>
		class Screen
		{
			public TextRenderView Text;
			public TouchDialogueChoice[] Choices = new TouchDialogueChoice[2];
			public LipSyncView Face;

			public Screen(GameObject scene)
			{
				GameObject ui = Inside.Child(scene, "DialogueUI");
				Text = ui.AddComponent<TextRenderView>();
				Text._mainTextBox = Inside.Add<Text>(ui, "Subtitle", typeof(RectTransform));
				Text._reminderTextBox = Inside.Add<Text>(ui, "Reminder", typeof(RectTransform));
				Text._subtitleRows = 2;
				Text._textElement = new List<TouchDialogueChoice>();
				for (int i = 0; i < Choices.Length; i++)
				{
					GameObject choice = Inside.Child(ui, "Choice" + i, typeof(RectTransform), typeof(CanvasGroup));
					Choices[i] = choice.AddComponent<TouchDialogueChoice>();
					Choices[i].canvasGroup = choice.AddComponent<CanvasGroupFader>();
					Choices[i].text = Inside.Add<Text>(choice, "Text", typeof(RectTransform));
					Choices[i].selectionIcon = Inside.Add<Image>(choice, "Icon", typeof(RectTransform));
					Text._textElement.Add(Choices[i]);
				}
				GameObject face = Inside.Child(scene, "EnglishFace", typeof(Animator), typeof(AudioSource));
				Face = face.AddComponent<LipSyncView>();
				Face._character = Characters.CE;
				Face._animator = face.GetComponent<Animator>();
				Face._audioSource = face.GetComponent<AudioSource>();
				Face._defaultAnimation = "Idle";
				Face._faceAnimationLayer = 1;
			}

			public void Click(int choice)
			{
				var click = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left };
				Choices[choice].OnPointerDown(click);
				Choices[choice].OnPointerUp(click);
			}
		}

		[Fact]
		public void ALineIsSubtitledAndLipSyncedAndTheChoiceClickedPicksTheBranch()
		{
			Screen screen = null;
			DTOwner owner = null;
			var face = new AnimationClip { name = "WhereTo" };
			var voice = new AudioClip { name = "WhereTo" };
			Inside.Play(scene =>
			{
				screen = new Screen(scene);
				owner = dialogue(scene);
				DialogueTree tree = owner.behaviour;
				ChoiceNode choice = node<ChoiceNode>(tree, say(tree, null, line("Where to?", 1f, face, voice)));
				choice.Options.Add(line("The cockpit"));
				choice.Options.Add(line("The kitchen"));
				say(tree, progress(tree, choice, StoryStates.LeaveCockpit), line("Off we go."));
				progress(tree, choice, StoryStates.ExitChair);
			});
			var progressed = new List<StoryStates>();
			Inside.Get<ProgressStorySignal>().AddListener(progressed.Add);
			bool finished = false;
			Inside.Get<DialogSignals>().DialogFinished.AddListener(end => finished = end.complete);

			Game.Run(2);
			Assert.Equal("", screen.Text._mainTextBox.text);
			owner.Play();
			Game.Run(2);
			Assert.Equal("Where to?", screen.Text._mainTextBox.text);
			Assert.True(screen.Face.Animator.GetCurrentAnimatorStateInfo(1).IsName("WhereTo"));
			Assert.Same(voice, screen.Face._audioSource.clip);
			Assert.True(screen.Face._audioSource.isPlaying);

			Assert.True(Game.RunUntil(() => screen.Choices[1].text.text != "", 120));
			Assert.Equal(new[] { "The kitchen", "The cockpit" }, new[] { screen.Choices[0].text.text, screen.Choices[1].text.text });
			Game.Run(2);
			screen.Click(1);
			Assert.Equal(new[] { StoryStates.LeaveCockpit }, progressed);
			Assert.Equal("Off we go.", screen.Text._mainTextBox.text);
			Assert.True(Game.RunUntil(() => finished, 120));
			Assert.False(owner.isRunning);
			Game.AssertNoExceptions();
		}

		// The cycler's first branch finishes the dialogue; the others progress the story.
		[Theory]
		[InlineData(true, new[] { StoryStates.Null, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.Null })]
		[InlineData(false, new[] { StoryStates.Null, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.LeaveCockpit })]
		public void ACyclerFollowsItsBranchesInTurnAndWrapsOnlyWhenCycling(bool cycle, StoryStates[] expected)
		{
			DTOwner owner = null;
			Inside.Start(scene =>
			{
				owner = dialogue(scene);
				DialogueTree tree = owner.behaviour;
				DTCycler cycler = node<DTCycler>(tree, null);
				cycler.cycle = cycle;
				node<FinishNode>(tree, cycler);
				progress(tree, cycler, StoryStates.ExitChair);
				progress(tree, cycler, StoryStates.LeaveCockpit);
			});
			var played = new List<StoryStates>();
			foreach (StoryStates unused in expected)
			{
				StoryStates progressed = StoryStates.Null;
				Inside.Get<ProgressStorySignal>().AddOnce(state => progressed = state);
				owner.Play();
				Game.Run(1);
				Assert.False(owner.isRunning);
				played.Add(progressed);
			}
			Assert.Equal(expected, played);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void CancellingALineSkipsToTheNextNodeThatCantBeSkippedProgressingTheStoryOnTheWay()
		{
			Screen screen = null;
			DTOwner owner = null;
			Inside.Start(scene =>
			{
				screen = new Screen(scene);
				owner = dialogue(scene);
				DialogueTree tree = owner.behaviour;
				say(tree, progress(tree, say(tree, null, line("A long story.", 10f)), StoryStates.ExitChair), line("In short, no."));
			});
			var progressed = new List<StoryStates>();
			Inside.Get<ProgressStorySignal>().AddListener(progressed.Add);
			owner.Play();
			Game.Run(2);
			Assert.Equal("A long story.", screen.Text._mainTextBox.text);

			Inside.Get<DialogSignals>().CancelDialog.Dispatch();

			Assert.Contains(StoryStates.ExitChair, progressed);
			Assert.Equal("In short, no.", screen.Text._mainTextBox.text);
			Assert.True(owner.isRunning);
			Game.AssertNoExceptions();
		}
	}
}
