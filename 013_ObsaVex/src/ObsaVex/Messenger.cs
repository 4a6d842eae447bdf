using System;
using System.Collections.Generic;
using System.Reflection;

namespace ObsaVex
{
	/// <summary>
	/// This is a type-keyed publish/subscribe hub. It holds only weak references to subscriber
	/// instances, so subscribing does not keep them alive.
	/// </summary>
	public static class Messenger
	{
		#region Fields

		// A dictionary to store all active subscribers
		static readonly Dictionary<Type, List<IWeakSubscriber>> subscribers
			= new Dictionary<Type, List<IWeakSubscriber>>();

		// An object instance to aid in thread-synchronization
		static readonly object syncObject = new object();

		#endregion

		#region Methods

		/// <summary>
		/// Registers an object as a subscriber of a given object type.
		/// </summary>
		/// <typeparam name="T">The type of the subscriber to register.</typeparam>
		/// <param name="action">The action to invoke when the published object is broadcast.</param>
		public static void Subscribe<T>(Action<T> action)
		{
			// One lock guards the dictionary and every per-type list.
			lock (syncObject)
			{
				Type type = typeof(T);

				var weakSubscriber = new WeakSubscriber<T>(action);

				List<IWeakSubscriber> list;
				// Subscribers are keyed by the exact T. Publishing a derived type does not reach
				// subscribers of its base type.
				if (!subscribers.TryGetValue(typeof(T), out list))
				{
					list = new List<IWeakSubscriber>();
					subscribers.Add(type, list);
				}

				// Duplicates are not filtered. Subscribing the same action twice invokes it twice
				// per publish.
				list.Add(weakSubscriber);
			}
		}
        
		/// <summary>
		/// Publishes a payload to all subscribers of an object's type.
		/// </summary>
		/// <typeparam name="T">The type of the object being published.</typeparam>
		/// <param name="data">The object being published to all subscribers.</param>
		/// <returns>False, if no subscribers could be found to a given type, otherwise true.</returns>
		public static bool Publish<T>(T data)
		{
			// No operation if there are no subscribers
			lock (syncObject)
			{
				List<IWeakSubscriber> list;
				if (!subscribers.TryGetValue(typeof(T), out list))
				{
					return false; // NOP
				}

				// Cleanup lazily at publish time. This avoids having to have a critical-section
				// in Dispose, and cleaning up the collection here is more efficient anyways.
				List<IWeakSubscriber> removalList = null;
				// The loop works on a snapshot, because a subscriber running under this re-entrant
				// lock may Subscribe and change the list.
				foreach (IWeakSubscriber subscriber in list.ToArray())
				{
					// Subscribers run while the lock is held. An exception from one stops the
					// loop, skipping later subscribers and this cleanup.
					if (!subscriber.Publish(data))
					{
						// Cleanup if the publish fails
						if (removalList == null)
						{
							removalList = new List<IWeakSubscriber>();
						}

						removalList.Add(subscriber);
					}
				}

				if (removalList != null)
				{
					foreach (IWeakSubscriber subscriber in removalList)
					{
						list.Remove(subscriber);
					}

					// Remove the list entry when nothing's in it any longer
					if (list.Count == 0)
					{
						subscribers.Remove(typeof(T));
					}
				}
			}

			// True means the type had a subscriber list, even if every entry was dead and just
			// removed.
			return true;
		}

		#endregion

		#region Types

		interface IWeakSubscriber
		{
			#region Properties

			/// <summary>
			/// Invokes an object's subscriber using the object provided.
			/// </summary>
			/// <param name="data">An object to provide to the subscriber when it's invoked.</param>
			/// <returns>True if the subscriber is to remain subscribed, otherwise false.
			/// False typically means that the subscribers own object instance has been finalized.</returns>
			bool Publish(object data);

			#endregion
		}

		class WeakSubscriber<T> : IWeakSubscriber
		{
			#region Fields

			private WeakReference subscriberInstance;
			private MethodInfo subscriberMethod;

			#endregion

			#region Constructors

			/// <summary>
			/// Constructor. Create an instance of the class which subscribes with a weak reference.
			/// </summary>
			/// <param name="action">The action delegate to be invoked from a Publish operation.</param>
			public WeakSubscriber(Action<T> action)
			{
				// WeakReferences take only the instance, not the MethodInfo
				subscriberInstance = new WeakReference(action.Target);
				// Only the target is weakly held. A static method has a null target and stays
				// invoked forever.
				subscriberMethod = action.Method;
			}

			#endregion

			#region IWeakSubscriber Members

			/// <summary>
			/// Invokes the subscriber if its owner is still alive, otherwise returns false.
			/// </summary>
			/// <param name="data">An object to pass to the subscriber if its owner is still alive.</param>
			/// <returns>True if the subscriber is invoked, otherwise false.
			/// False is returned if the subscriber owner has since been finalized.</returns>
			public bool Publish(object data)
			{
				// A dead instance returns false so Publish can drop the entry. Static methods skip
				// this test.
				if (!subscriberMethod.IsStatic && !subscriberInstance.IsAlive)
					return false;

				// Invoking through reflection wraps any exception in a TargetInvocationException.
				subscriberMethod.Invoke(subscriberInstance.Target, new object[] { data });

				return true;
			}

			#endregion
		}
		#endregion
	}
}
