using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The planet's surface with Aled (job 25): the supply crate.
	/// </summary>
	public class OutsideTests
	{
		[Fact]
		public void OpeningTheSupplyCrateHandsTheBinocularsOverAndSendsAledToTheCliff()
		{
			Level.Start("OutsideImperialise", scene =>
			{
				Level.Story(StoryStates.OpenCrate);
				Level.PlayerAnimator("OpenCrate Base Layer.Interaction Gags.OpenCrate");
				Object.FindObjectOfType<SupplyCrateAledDestinationId>().transform.position = new Vector3(-5f, 0f, 2f);
				Object.FindObjectOfType<SupplyCrateAledDestinationDuringPlayerInteractionId>().transform.position = new Vector3(-2f, 0f, 1f);
			});
			Game.Run(2);
			var crate = Object.FindObjectOfType<SupplyCrateItemId>();
			Level.StandAt(crate);

			crate.GenericItem.OnInteract();

			Assert.True(Game.RunUntil(() => Level.Player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Interaction Gags.OpenCrate"), 120));
			Game.Run(2);
			var aled = Object.FindObjectOfType<AledMoverId>();
			Assert.Equal(new Vector3(-2f, 0f, 1f), aled.transform.position);

			Assert.True(Game.RunUntil(() => Level.Get<IStoryManager>().isStateComplete(StoryStates.OpenCrate), 120));
			Assert.Same(Object.FindObjectOfType<EnglishLeftHandId>().transform, Level.Get<BinocularItem>().PivotArea.TheActivePivot.parent);
			Game.Run(30);
			Assert.Equal(new Vector3(-5f, 0f, 2f), aled.transform.position);
			Assert.Equal((int)AledOutsideItemId.SpecialStates.AtCliffEdge, Object.FindObjectOfType<AledOutsideItemId>().GenericItem.SpecialState);
			Game.AssertNoExceptions();
		}
	}
}
