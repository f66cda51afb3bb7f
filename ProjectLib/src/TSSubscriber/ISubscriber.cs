/*
 * Receives a notification with its sender, a Type naming its kind, and data.
 */
using System;

namespace TSSubscriber {
	public interface ISubscriber {
		void Signal( object sender, Type type, object data );
	}
}
