// Stand-in for StrangeIoC's event dispatcher, written from this game's calls: listeners with or
// without the event, keyed by any object, and Dispatch with optional data.
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEvent
	{
		object type { get; set; }
		object data { get; set; }
	}

	public interface IEventDispatcher
	{
		void AddListener(object evt, Action callback);
		void AddListener(object evt, Action<IEvent> callback);
		void RemoveListener(object evt, Action callback);
		void RemoveListener(object evt, Action<IEvent> callback);
		void Dispatch(object evt);
		void Dispatch(object evt, object data);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	public class EventDispatcher : IEventDispatcher
	{
		private class DispatchedEvent : IEvent
		{
			public object type { get; set; }
			public object data { get; set; }
		}

		private readonly Dictionary<object, List<Delegate>> listeners = new Dictionary<object, List<Delegate>>();

		// The context's command binder, which runs the commands bound to each event sent here.
		internal Action<IEvent> commands;

		public void AddListener(object evt, Action callback) { Add(evt, callback); }
		public void AddListener(object evt, Action<IEvent> callback) { Add(evt, callback); }
		public void RemoveListener(object evt, Action callback) { Remove(evt, callback); }
		public void RemoveListener(object evt, Action<IEvent> callback) { Remove(evt, callback); }

		private void Add(object evt, Delegate callback)
		{
			if (!listeners.TryGetValue(evt, out List<Delegate> list)) listeners[evt] = list = new List<Delegate>();
			if (!list.Contains(callback)) list.Add(callback);
		}

		private void Remove(object evt, Delegate callback)
		{
			if (listeners.TryGetValue(evt, out List<Delegate> list)) list.Remove(callback);
		}

		public void Dispatch(object evt) { Dispatch(evt, null); }

		public void Dispatch(object evt, object data)
		{
			IEvent e = new DispatchedEvent { type = evt, data = data };
			if (commands != null) commands(e);
			if (!listeners.TryGetValue(evt, out List<Delegate> list)) return;
			foreach (Delegate callback in list.ToArray())
			{
				if (callback is Action<IEvent> withEvent) withEvent(e);
				else ((Action)callback)();
			}
		}
	}
}
