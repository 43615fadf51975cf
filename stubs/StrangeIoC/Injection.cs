// Stand-in for StrangeIoC's injection binder, written from this game's calls: Bind<T>().To<C>()
// gives a new C per request, .ToSingleton() one shared C; Bind(key).To(value) binds a value, and
// binding a key again replaces it. Instances it makes get their [Inject] properties set.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace strange.extensions.injector.impl
{
	public class InjectionBinding
	{
		internal Type concrete;
		internal object value;
		internal bool singleton;

		public InjectionBinding To<T>() { return To(typeof(T)); }

		public InjectionBinding To(object target)
		{
			if (target is Type type) concrete = type;
			else value = target;
			return this;
		}

		public InjectionBinding ToSingleton()
		{
			singleton = true;
			return this;
		}
	}

	public class InjectionBinder
	{
		private readonly Dictionary<(object, object), InjectionBinding> bindings = new Dictionary<(object, object), InjectionBinding>();

		public InjectionBinding Bind<T>() { return Bind(typeof(T)); }
		public InjectionBinding Bind(object key) { return Bind(key, null); }

		internal InjectionBinding Bind(object key, object name)
		{
			return bindings[(key, name)] = new InjectionBinding();
		}

		public T GetInstance<T>() { return (T)GetInstance(typeof(T), null); }

		public object GetInstance(object key, object name)
		{
			if (!bindings.TryGetValue((key, name), out InjectionBinding binding))
				throw new InvalidOperationException("Nothing is bound to " + key + (name == null ? "" : " named " + name));
			if (binding.value != null) return binding.value;
			object instance = Activator.CreateInstance(binding.concrete ?? (Type)key);
			if (binding.singleton) binding.value = instance;
			Inject(instance, null);
			return instance;
		}

		// Sets each [Inject] property; one whose type is exactly the given view's gets that view.
		internal void Inject(object target, object view)
		{
			foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				Inject attribute = property.GetCustomAttribute<Inject>();
				if (attribute == null) continue;
				bool isView = view != null && attribute.name == null && property.PropertyType == view.GetType();
				property.SetValue(target, isView ? view : GetInstance(property.PropertyType, attribute.name));
			}
		}
	}
}
