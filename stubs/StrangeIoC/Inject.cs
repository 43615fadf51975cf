// Stand-in for StrangeIoC's [Inject] attribute, written from this game's calls: marks a public
// property to be set by the injection binder, optionally under a name (such as a ContextKeys value).
using System;

[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute
{
	public object name;

	public Inject() { }

	public Inject(object name)
	{
		this.name = name;
	}
}
