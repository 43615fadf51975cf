// Stand-in for StrangeIoC's mediation extension, written from this game's calls: a View registers
// with the context when it wakes, is injected and gets its bound mediators, components on the same
// object injected with the view and the context's dispatcher; OnRemove runs when it is destroyed.
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour
	{
		internal List<Mediator> mediators;

		protected virtual void Awake()
		{
			MVCSContext.Register(this);
		}

		protected virtual void OnDestroy()
		{
			if (mediators == null) return;
			foreach (Mediator mediator in mediators) mediator.OnRemove();
			mediators = null;
		}
	}

	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class EventMediator : Mediator
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
	}

	public class MediationBinding
	{
		internal readonly List<Type> mediators = new List<Type>();

		public MediationBinding To<T>()
		{
			mediators.Add(typeof(T));
			return this;
		}
	}

	public class MediationBinder
	{
		private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		public MediationBinding Bind<T>()
		{
			return bindings[typeof(T)] = new MediationBinding();
		}

		internal void Mediate(View view, InjectionBinder injector)
		{
			injector.Inject(view, null);
			view.mediators = new List<Mediator>();
			if (!bindings.TryGetValue(view.GetType(), out MediationBinding binding)) return;
			foreach (Type type in binding.mediators)
			{
				var mediator = (Mediator)view.gameObject.AddComponent(type);
				injector.Inject(mediator, view);
				view.mediators.Add(mediator);
				mediator.OnRegister();
			}
		}
	}
}
