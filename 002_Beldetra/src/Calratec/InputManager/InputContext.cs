/*
 * A context that forwards each frame's Update and LateUpdate, and every button or stick input, to
 * its one InputMap, returning whether that map took the input.
 */
namespace Calratec.InputManager
{
	/// <summary>
	/// A context with a single input map.
	/// </summary>
	public class InputContext : BaseInputContext
	{
		protected readonly InputMap inputMap = new InputMap();

		public InputMap InputMap
		{
			get { return inputMap; }
		}

		public override void Update()
		{
			inputMap.Update();
		}

		public override void LateUpdate()
		{
			inputMap.LateUpdate();
		}

		public override bool HandleInput(int id, IControl button)
		{
			return inputMap.HandleInput(id, button);
		}

		public override bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			return inputMap.HandleInput(id, twoAxis);
		}
	}
}
