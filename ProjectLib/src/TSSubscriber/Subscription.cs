using System;
using System.Collections.Generic;

namespace TSSubscriber
{
	/// <summary>
	/// Keeps a list of subscribers and signals each of them on a notification
	/// </summary>
	public class Subscription
	{
		private List<ISubscriber> _subscribers = new List<ISubscriber>();	///< The subscribers

		/// <summary>
		/// Adds a subscriber once
		/// </summary>
		public void Subscribe(ISubscriber subscriber)
		{
			if(!_subscribers.Contains(subscriber)) _subscribers.Add(subscriber);
		}

		/// <summary>
		/// Removes a subscriber
		/// </summary>
		public void Unsubscribe(ISubscriber subscriber)
		{
			_subscribers.Remove(subscriber);
		}

		/// <summary>
		/// Signals every subscriber with this subscription as the sender
		/// </summary>
		public void NotifySubscribers(Type type, object data)
		{
			foreach(ISubscriber subscriber in _subscribers.ToArray())
			{
				subscriber.Signal(this, type, data);
			}
		}
	}
}
