namespace Calratec.InputManager
{
	/// <summary>
	/// A set of button and two-axis actions that the context manager asks in order of Priority,
	/// lowest first; the first context with an action for an input takes it. Once injected, the
	/// context builds its map and adds itself to the manager.
	/// </summary>
	public abstract class BaseInputContext
	{
		[Inject]
		public IContextManager contextManager { get; set; }

		/// <summary>
		/// The place in the manager's order; a state-driven context sets it from its active
		/// state, or from DefaultPriority when the state has none.
		/// </summary>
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
	}
}
