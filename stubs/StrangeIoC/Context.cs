// Stand-in for StrangeIoC's MVCS context, written from this game's calls: MVCSContext(view) sets up
// its binders, runs mapBindings, mediates the views that woke before it, then sends
// ContextEvent.START; ContextView holds the context.
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	/// <summary>
	/// This stub defines only two keys, while StrangeIoC's own ContextKeys also has CONTEXT and
	/// CROSS_CONTEXT_DISPATCHER, so only these two can be named here for binding or injection.
	/// </summary>
	public enum ContextKeys { CONTEXT_VIEW, CONTEXT_DISPATCHER }

	public enum ContextEvent { START }
}

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public MVCSContext context { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null) context.Stop();
		}
	}

	public class MVCSContext
	{
		private static MVCSContext current;
		private static readonly List<View> waiting = new List<View>();

		internal int running;
		private readonly CommandBinder commands;

		public InjectionBinder injectionBinder { get; }
		public ICommandBinder commandBinder { get { return commands; } }
		public MediationBinder mediationBinder { get; }

		public MVCSContext(MonoBehaviour view)
		{
			injectionBinder = new InjectionBinder();
			mediationBinder = new MediationBinder();
			commands = new CommandBinder(this);
			var dispatcher = new EventDispatcher { commands = commands.ReactTo };
			injectionBinder.Bind(typeof(GameObject), ContextKeys.CONTEXT_VIEW).To(view.gameObject);
			injectionBinder.Bind(typeof(IEventDispatcher), ContextKeys.CONTEXT_DISPATCHER).To(dispatcher);
			injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>();
			mapBindings();
			current = this;
			MediateWaiting();
			dispatcher.Dispatch(ContextEvent.START);
		}

		protected virtual void mapBindings() { }

		internal static void Register(View view)
		{
			waiting.Add(view);
			if (current != null && current.running == 0) current.MediateWaiting();
		}

		internal void MediateWaiting()
		{
			while (waiting.Count > 0)
			{
				View view = waiting[0];
				waiting.RemoveAt(0);
				if (view != null) mediationBinder.Mediate(view, injectionBinder);
			}
		}

		internal void Stop()
		{
			if (current == this) current = null;
		}
	}
}

namespace strange.extensions.signal.impl
{
	// Present so that a script's using of this namespace resolves; nothing here is called.
	public class Signal { }
}
