namespace Calratec.InputManager
{
	/// <summary>
	/// A context that takes pointer events as well as buttons and sticks. The pointer context
	/// manager asks the contexts in order of Priority, lowest first; a button goes to the first
	/// context with an action for it, a pointer event on until a context marks it handled. Once
	/// injected, the context builds its map and adds itself to the manager.
	/// </summary>
	public abstract class BasePointerInputContext<T>
	{
		[Inject]
		public IPointerInputContextManager<T> contextManager { get; set; }

		public int Priority { get; set; }

		public int DefaultPriority { get; set; }

		[PostConstruct]
		public void ConstructContext()
		{
			ConstructMap();
			contextManager.Add(this);
		}

		protected virtual void ConstructMap()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void LateUpdate()
		{
		}

		public abstract bool HandleInput(int id, IControl button);
		public abstract bool HandleInput(int id, ITwoAxisControl twoAxis);

		public abstract bool HandlePointerClick(T pointerData);
		public abstract bool HandlePointerDown(T pointerData);
		public abstract bool HandlePointerUp(T pointerData);
		public abstract bool HandlePointerEnter(T pointerData);
		public abstract bool HandlePointerLeave(T pointerData);
		public abstract bool HandlePointerOver(T pointerData);
		public abstract bool HandlePointerMove(T pointerData);
	}
}
