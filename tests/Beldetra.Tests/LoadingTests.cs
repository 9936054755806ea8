/*
 * Covers three things: a new game started from the title menu, scene bundles loaded directly for
 * pairs of levels, and the saving icon driven through SavingGUI. Bundle checks read
 * AssetBundleManager's loaded state. The loading text, continue button and icon are all read from
 * the one LoadingScreen the game resolves.
 */
using System.Collections;
using AssetBundles;
using Beldetra.Loader;
using Beldetra.SceneLoader.AssetBundles;
using Calratec;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The loading screen, the asset bundles and "press to continue", and the saving icon
	/// the loads and saves share.
	/// </summary>
	public class LoadingTests
	{
		[Fact]
		public void ANewGameLoadsTheShipsBundlesBehindTheLoadingTextAndOnlyAPressAfterThePromptGoesIn()
		{
			Game.Reset();
			TitleMenu.Boot();
			var screen = Game.Get<LoadingScreen>();

			Menus.ClickAt(TitleMenu.Middle, TitleMenu.NewGame);
			// Once the load is under way, the ship's bundles are loaded and the intro's are not.
			Assert.True(Game.RunUntil(() => screen.LoadInProgress(), 300));
			Assert.True(screen._loadingText.Visible);
			Assert.True(AssetBundleManager.IsAssetBundleLoaded("inside-scene"));
			Assert.True(AssetBundleManager.IsAssetBundleLoaded("inventory-inside"));
			Assert.True(AssetBundleManager.IsAssetBundleLoaded("crew"));
			Assert.False(AssetBundleManager.IsAssetBundleLoaded("intro-scene"));

			// Three seconds at sixty frames pass, and then Space is pressed before the prompt
			// appears. When the continue button shows, the scene is still the title screen and the
			// load is still in progress, so that press did not end it.
			Game.Run(60 * 3);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntil(() => screen._continueButton.Visible, 60 * 6));
			Assert.Equal("TitleScreen", Game.Scene);
			Assert.True(screen.LoadInProgress());

			// Only this press, made after the prompt, lets the level finish loading; five frames
			// later the button, text and black screen are all hidden.
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 300));
			Game.Run(5);
			Assert.False(screen._continueButton.Visible);
			Assert.False(screen._loadingText.Visible);
			Assert.False(screen._blackScreen.Visible);
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// Steps the enumerator to its end in the same frame by calling MoveNext until it returns
		/// false, ignoring each value it yields.
		/// </summary>
		static void loadBundles(Levels level)
		{
			IEnumerator load = BeldetraBundleManager.LoadSceneBundles(level);
			while (load.MoveNext())
			{
			}
		}

		/// <summary>
		/// In each row the second level is loaded after the first, and the third value lists the
		/// scene bundles left loaded. For example, CockpitSimulator then TitleScreen leaves none,
		/// while crew and inventory are asserted loaded in every row.
		/// </summary>
		[Theory]
		[InlineData(Levels.InsideImperialise, Levels.CockpitSimulator, "inside-scene,inventory-inside,cockpit-scene")]
		[InlineData(Levels.CockpitSimulator, Levels.InsideImperialise, "inside-scene,inventory-inside")]
		[InlineData(Levels.OutsideImperialise, Levels.RoverMiniGame, "outside-scene,rover-scene")]
		[InlineData(Levels.OutsideImperialise, Levels.IpodMinigame, "ending-scene,outside-scene")]
		[InlineData(Levels.CockpitSimulator, Levels.TitleScreen, "")]
		public void ALevelChangeKeepsTheBundlesBothLevelsShareAndUnloadsTheRest(Levels from, Levels to, string loaded)
		{
			Game.Start("Initialise");
			Game.Run(2);
			loadBundles(from);
			loadBundles(to);

			string[] scenes = { "intro-scene", "inside-scene", "inventory-inside", "cockpit-scene", "ending-scene", "outside-scene", "rover-scene" };
			// FindAll keeps the order of scenes, so the expected text must use that order, as in
			// "ending-scene,outside-scene".
			Assert.Equal(loaded, string.Join(",", System.Array.FindAll(scenes, AssetBundleManager.IsAssetBundleLoaded)));
			Assert.True(AssetBundleManager.IsAssetBundleLoaded("crew"));
			Assert.True(AssetBundleManager.IsAssetBundleLoaded("inventory"));
		}

		[Fact]
		public void TheSavingIconStaysWhileAnySaverHoldsItAndAQuickHideWaitsForItsShortestShowing()
		{
			Game.Start("TitleScreen");
			Game.Run(2);
			var savingGui = Game.Get<SavingGUI>();
			Calratec.LoadingIcon icon = Game.Get<LoadingScreen>()._loadingIcon;
			// Two distinct objects act as holders of the icon.
			object autosave = new object(), slot = new object();

			savingGui.RequestSavingIcon(autosave);
			savingGui.RequestSavingIcon(slot);
			savingGui.RequestSavingIcon(slot);
			// After two requests from slot and one finish from slot, the icon is still shown
			// because autosave holds it.
			savingGui.FinisedWithSavingIcon(slot);
			Game.Run(3);
			Assert.True(icon.IsVisible);

			// Finishing autosave clears the last holder and the icon goes at once. Slot's second
			// request needed no second finish, so the holders are kept as a set rather than
			// counted.
			savingGui.FinisedWithSavingIcon(autosave);
			Assert.False(savingGui.IsBusy);
			Assert.False(icon.IsVisible);

			// A request finished at once still keeps the icon up for another frame, and it hides
			// within three more.
			savingGui.RequestSavingIcon(slot);
			savingGui.FinisedWithSavingIcon(slot);
			Assert.True(icon.IsVisible);
			Game.Run(1);
			Assert.True(icon.IsVisible);
			Assert.True(Game.RunUntil(() => !icon.IsVisible, 3));
			Game.AssertNoExceptions();
		}
	}
}
