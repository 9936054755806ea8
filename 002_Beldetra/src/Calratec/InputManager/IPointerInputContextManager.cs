namespace Calratec.InputManager
{
	/// <summary>
	/// Holds the pointer contexts and hands them buttons, sticks and pointer events in order of
	/// priority.
	/// </summary>
	public interface IPointerInputContextManager<T>
	{
		void Add(BasePointerInputContext<T> context);
		void Remove(BasePointerInputContext<T> context);
		void DoSort();

		void Update();
		void LateUpdate();

		bool HandleInput(int id, IControl button);
		bool HandleInput(int id, ITwoAxisControl twoAxis);

		bool HandlePointerClick(T pointerData);
		bool HandlePointerDown(T pointerData);
		bool HandlePointerUp(T pointerData);
		bool HandlePointerEnter(T pointerData);
		bool HandlePointerLeave(T pointerData);
		bool HandlePointerOver(T pointerData);
		bool HandlePointerMove(T pointerData);
	}
}
