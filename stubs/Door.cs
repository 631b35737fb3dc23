// Stand-in for the device's reflection library ("Door"): reads properties of any object and
// hooks any event of it.
using System;
using System.Reflection;

namespace Door
{
	public class Object
	{
		public object Value;
		public Object(bool create) { }

		public void FromControl(object control) { Value = control; }

		/// <summary>A property of Value; with index values, an indexer such as Item.</summary>
		public object GetProperty(string name, params object[] index)
		{
			Type[] types = Array.ConvertAll(index, i => i.GetType());
			return Value.GetType().GetProperty(name, types).GetValue(Value, index);
		}
	}

	/// <summary>Hooks an event of the target; each time it fires, keeps its EventArgs in Data and raises NewEvent.</summary>
	public class Event
	{
		public object Data;
		public event EventHandler NewEvent;

		public Event(object target, string eventName)
		{
			EventInfo info = target.GetType().GetEvent(eventName);
			MethodInfo fire = GetType().GetMethod("Fire", BindingFlags.NonPublic | BindingFlags.Instance);
			info.AddEventHandler(target, Delegate.CreateDelegate(info.EventHandlerType, this, fire));
		}

		void Fire(object sender, EventArgs e)
		{
			Data = e;
			if (NewEvent != null) NewEvent(this, EventArgs.Empty);
		}
	}
}
