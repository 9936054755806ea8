namespace Calratec.InputManager
{
	/// <summary>
	/// Holds the input contexts of the game and hands each input to them in order of priority.
	/// </summary>
	public interface IContextManager
	{
		void Add(BaseInputContext context);
		void Remove(BaseInputContext context);

		/// <summary>
		/// Orders the contexts by Priority now rather than at the next Update.
		/// </summary>
		void DoSort();

		void Update();
		void LateUpdate();

		bool HandleInput(int id, IControl button);
		bool HandleInput(int id, ITwoAxisControl twoAxis);
	}
}
