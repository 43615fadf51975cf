// Stand-in for StrangeIoC's command extension, written from this game's calls: Bind(event)
// .To<A>().To<B>()... runs each command, created and injected, in order, when the context's
// dispatcher sends that event.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.impl;

namespace strange.extensions.command.api
{
	public interface ICommandBinding
	{
		ICommandBinding To<T>();
	}

	public interface ICommandBinder
	{
		ICommandBinding Bind(object evt);
	}
}

namespace strange.extensions.command.impl
{
	/// <summary>
	/// StrangeIoC's commands also offer Retain, Release and Fail for work that outlasts Execute;
	/// this one has none, so each bound command counts as done when Execute returns.
	/// </summary>
	public abstract class EventCommand
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		public IEvent evt { get; set; }

		public InjectionBinder injectionBinder { get; set; }

		public abstract void Execute();
	}

	public class CommandBinder : ICommandBinder
	{
		private class CommandBinding : ICommandBinding
		{
			internal readonly List<Type> commands = new List<Type>();

			public ICommandBinding To<T>()
			{
				commands.Add(typeof(T));
				return this;
			}
		}

		private readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
		private readonly MVCSContext context;

		internal CommandBinder(MVCSContext context)
		{
			this.context = context;
		}

		public ICommandBinding Bind(object evt)
		{
			return bindings[evt] = new CommandBinding();
		}

		internal void ReactTo(IEvent evt)
		{
			if (!bindings.TryGetValue(evt.type, out CommandBinding binding)) return;
			foreach (Type type in binding.commands)
			{
				var command = (EventCommand)Activator.CreateInstance(type);
				command.evt = evt;
				command.injectionBinder = context.injectionBinder;
				context.injectionBinder.Inject(command, null);
				context.running++;
				try
				{
					command.Execute();
				}
				finally
				{
					context.running--;
				}
				// Views the command added are mediated once it has finished.
				context.MediateWaiting();
			}
		}
	}
}
