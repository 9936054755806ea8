/*
 * Clamps a screen position so that the interaction wheel or its button stays inside the screen.
 * The margins come from one of four sizer components. The choice depends on whether the button
 * collection object is active and whether the GetTea story state is complete. The margins are then
 * multiplied by the shown object's x scale. SetScreenSize updates the bounds after a resolution
 * change.
 */
using Beldetra.Common;
using Beldetra.GuiInput;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

namespace Beldetra.InteractionWheel
{
	public class WheelPositioner
	{
		private readonly IStoryManager _theStoryManager;

		public Vector2 _screenSize;
		private InteractionWheelButtonCollectionId button;
		private InteractionWheelSelectionId selection;

		private IWButtonTutorialSizerId buttonTutorial;

		private IWButtonNormalSizerId buttonNormal;
		private IWWheelTutorialSizerId wheelTutorial;

		private IWWheelNormalSizerId wheelNormal;

		public WheelPositioner(Vector2 screenSize, float boarderSize)
		{
			_screenSize = screenSize;
		}

		/// <summary>
		/// Looks up the selection, the button collection and the four sizers once, so later scene
		/// changes are not seen.
		/// </summary>
		public WheelPositioner(Vector2 screenSize, IStoryManager theStoryManager)
		{
			_screenSize = screenSize;
			_theStoryManager = theStoryManager;

			selection = Finder.FindMe<InteractionWheelSelectionId>();
			button = Finder.FindMe<InteractionWheelButtonCollectionId>();

			wheelTutorial = Finder.FindMe<IWWheelTutorialSizerId>();
			buttonTutorial = Finder.FindMe<IWButtonTutorialSizerId>();

			wheelNormal = Finder.FindMe<IWWheelNormalSizerId>();
			buttonNormal = Finder.FindMe<IWButtonNormalSizerId>();
		}

		public void SetScreenSize(Vector2 screenSize)
		{
			_screenSize = screenSize;
		}

		public Vector2 GetCorrectedPosition(Vector2 screenPos)
		{
			IWPositionerSizerId position;
			float scalar = 1.0f;
			if (button.gameObject.activeSelf)
			{
				if (IsTutorialComplete())
				{
					position = buttonNormal;
				}
				else
				{
					position = buttonTutorial;
				}
				scalar = button.transform.localScale.x;
			}
			else
			{
				if (IsTutorialComplete())
				{
					position = wheelNormal;
				}
				else
				{
					position = wheelTutorial;
				}
				scalar = selection.transform.localScale.x;
			}
			Vector2 topleft = new Vector2(position.TopLeft.x, position.TopLeft.y) * scalar;
			// Example: a 1920x1080 screen, TopLeft (100,80), BottomRight (120,90) and scale 0.5
			// allow x from 50 to 1860 and y from 40 to 1035. A position of (10,1070) therefore
			// becomes (50,1035).
			Vector2 bottomRight = new Vector2(_screenSize.x - (position.BottomRight.x * scalar), _screenSize.y - (position.BottomRight.y * scalar));
			screenPos.x = Mathf.Clamp(screenPos.x, topleft.x, bottomRight.x);
			screenPos.y = Mathf.Clamp(screenPos.y, topleft.y, bottomRight.y);

			return screenPos;
		}

		public bool IsTutorialComplete()
		{
			return _theStoryManager.isStateComplete(StoryStates.GetTea);
		}
	}
}
