// Replaces StrangeIoC's commands (strange.extensions.command): Command, the command binder and
// SignalCommandBinder. Each trigger of a bound key makes each bound command (or takes one from
// its pool), injects it, with a signal's values supplied by their declared types, and calls
// Execute. A command that Retain()s is held until it Release()s; in a sequence the next command
// starts only when the one before is done, and Fail() or Cancel() stops the sequence. Once()
// unbinds after the first trigger.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.dispatcher.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.pool.impl;
using strange.extensions.signal.api;
using strange.framework.api;
using strange.framework.impl;

namespace strange.extensions.command.api
{
	public interface ICommand
	{
		void Execute();
		void Retain();
		void Release();
		void Fail();
		void Cancel();
		bool retain { get; }
		bool cancelled { get; set; }
		/// An event's data; for a signal, its values.
		object data { get; set; }
		/// Position in its sequence, or -1.
		int sequenceId { get; set; }
		ICommandBinder commandBinder { get; set; }
	}

	public interface ICommandBinding : IBinding
	{
		new ICommandBinding Bind<T>();
		new ICommandBinding Bind(object key);
		new ICommandBinding To<T>();
		new ICommandBinding To(object value);
		new ICommandBinding ToName(object name);
		ICommandBinding Once();
		ICommandBinding InSequence();
		ICommandBinding Pooled();

		bool isOneOff { get; }
		bool isSequence { get; }
		bool isPooled { get; }
	}

	public interface ICommandBinder : IBinder
	{
		new ICommandBinding Bind<T>();
		new ICommandBinding GetBinding<T>();

		/// Runs the commands bound to the key.
		void ReactTo(object key, object data);

		/// Called by a command when it is done: Release(), Fail().
		void ReleaseCommand(ICommand command);
	}
}

namespace strange.extensions.command.impl
{
	public class Command : ICommand
	{
		public ICommandBinder commandBinder { get; set; }
		public object data { get; set; }
		public bool cancelled { get; set; }
		public bool retain { get; private set; }
		public int sequenceId { get; set; }

		public virtual void Execute()
		{
		}

		public void Retain()
		{
			retain = true;
		}

		public void Release()
		{
			retain = false;
			if (commandBinder != null)
			{
				commandBinder.ReleaseCommand(this);
			}
		}

		public void Fail()
		{
			cancelled = true;
			Release();
		}

		public void Cancel()
		{
			cancelled = true;
		}

		/// Readies a pooled command for its next use.
		internal void Restore()
		{
			retain = false;
			cancelled = false;
			data = null;
			sequenceId = -1;
		}
	}

	public class CommandBinding : Binding, ICommandBinding
	{
		public CommandBinding(Binder.BindingResolver resolver) : base(resolver)
		{
			manyValues = true;
		}

		public bool isOneOff { get; private set; }
		public bool isSequence { get; private set; }
		public bool isPooled { get; private set; }

		public new ICommandBinding Bind<T>() { return Bind(typeof(T)); }
		public new ICommandBinding Bind(object key) { base.Bind(key); return this; }
		public new ICommandBinding To<T>() { return To(typeof(T)); }
		public new ICommandBinding To(object value) { base.To(value); return this; }
		public new ICommandBinding ToName(object name) { base.ToName(name); return this; }

		public ICommandBinding Once()
		{
			isOneOff = true;
			return this;
		}

		public ICommandBinding InSequence()
		{
			isSequence = true;
			return this;
		}

		public ICommandBinding Pooled()
		{
			isPooled = true;
			return this;
		}
	}

	/// Commands bound to keys; a context's dispatcher triggers it with its events.
	public class CommandBinder : Binder, ICommandBinder, ITriggerable
	{
		class Run
		{
			public ICommandBinding binding;
			public object[] commands;
			public object data;
			public IDictionary<Type, object> values;
			public int next;
		}

		readonly Dictionary<ICommand, Run> active = new Dictionary<ICommand, Run>(ReferenceEqualityComparer.Instance);
		readonly Dictionary<Type, Pool> pools = new Dictionary<Type, Pool>();

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		/// Binding a key again adds to the commands already bound to it.
		public override IBinding Bind(object key)
		{
			return GetBinding(key) ?? base.Bind(key);
		}

		public new ICommandBinding Bind<T>()
		{
			return Bind(typeof(T)) as ICommandBinding;
		}

		public new ICommandBinding GetBinding<T>()
		{
			return GetBinding(typeof(T)) as ICommandBinding;
		}

		public override IBinding GetRawBinding()
		{
			return new CommandBinding(resolver);
		}

		public virtual bool Trigger(object key, object data)
		{
			ReactTo(key, data);
			return true;
		}

		public virtual void ReactTo(object key, object data)
		{
			ReactTo(key, data, null);
		}

		protected void ReactTo(object key, object data, IDictionary<Type, object> values)
		{
			var binding = GetBinding(key) as ICommandBinding;
			if (binding == null)
			{
				return;
			}
			var run = new Run { binding = binding, commands = binding.value as object[], data = data, values = values };
			if (binding.isOneOff)
			{
				Unbind(key, binding.name);
			}
			if (binding.isSequence)
			{
				next(run);
				return;
			}
			foreach (object command in run.commands)
			{
				execute((Type)command, run, -1);
			}
		}

		void next(Run run)
		{
			if (run.next < run.commands.Length)
			{
				int position = run.next++;
				execute((Type)run.commands[position], run, position);
			}
		}

		void execute(Type type, Run run, int position)
		{
			ICommand command = make(type, run);
			command.commandBinder = this;
			command.data = run.data;
			command.sequenceId = position;
			command.Execute();
			if (command.retain)
			{
				active[command] = run;
			}
			else
			{
				finish(command, run);
			}
		}

		ICommand make(Type type, Run run)
		{
			var injector = injectionBinder.injector as Injector;
			if (run.binding.isPooled)
			{
				Pool pool;
				if (!pools.TryGetValue(type, out pool))
				{
					pool = new Pool();
					pools[type] = pool;
				}
				var reused = pool.GetInstance() as Command;
				if (reused != null)
				{
					reused.Restore();
					injector.InjectInto(reused, run.values, false);
					return reused;
				}
			}
			return (ICommand)injector.Create(type, run.values);
		}

		public void ReleaseCommand(ICommand command)
		{
			Run run;
			if (active.TryGetValue(command, out run))
			{
				active.Remove(command);
				finish(command, run);
			}
		}

		void finish(ICommand command, Run run)
		{
			Pool pool;
			if (run.binding.isPooled && pools.TryGetValue(command.GetType(), out pool))
			{
				pool.ReturnInstance(command);
			}
			if (run.binding.isSequence && !command.cancelled)
			{
				next(run);
			}
		}
	}

	/// A command binder whose keys are signals: binding a signal type binds it in the injector as
	/// a singleton (unless it is bound already) and listens to that instance.
	public class SignalCommandBinder : CommandBinder
	{
		readonly Dictionary<IBaseSignal, object> signals = new Dictionary<IBaseSignal, object>(ReferenceEqualityComparer.Instance);

		public override IBinding Bind(object key)
		{
			IBinding binding = base.Bind(key);
			IBaseSignal signal = key as IBaseSignal;
			Type type = key as Type;
			if (type != null && typeof(IBaseSignal).IsAssignableFrom(type))
			{
				if (injectionBinder.GetBinding(type) == null)
				{
					injectionBinder.Bind(type).ToSingleton();
				}
				signal = (IBaseSignal)injectionBinder.GetInstance(type);
			}
			if (signal != null && !signals.ContainsKey(signal))
			{
				signals[signal] = key;
				signal.AddListener(dispatched);
			}
			return binding;
		}

		public override void Unbind(object key, object name)
		{
			base.Unbind(key, name);
			if (GetBinding(key) != null)
			{
				return;
			}
			foreach (KeyValuePair<IBaseSignal, object> pair in new List<KeyValuePair<IBaseSignal, object>>(signals))
			{
				if (Equals(pair.Value, key))
				{
					pair.Key.RemoveListener(dispatched);
					signals.Remove(pair.Key);
				}
			}
		}

		/// Stops listening, so a signal shared with other contexts no longer runs this context's
		/// commands.
		public override void OnRemove()
		{
			foreach (IBaseSignal signal in signals.Keys)
			{
				signal.RemoveListener(dispatched);
			}
			signals.Clear();
		}

		void dispatched(IBaseSignal signal, object[] args)
		{
			object key;
			if (!signals.TryGetValue(signal, out key))
			{
				return;
			}
			var values = new Dictionary<Type, object>();
			List<Type> types = signal.GetTypes();
			for (int i = 0; i < types.Count; i++)
			{
				if (values.ContainsKey(types[i]))
				{
					throw new InjectionException(signal.GetType() + " carries two values of type " + types[i] + ", so its commands can't tell them apart", InjectionExceptionType.AMBIGUOUS_VALUES);
				}
				values[types[i]] = args[i];
			}
			ReactTo(key, args, values);
		}
	}
}
