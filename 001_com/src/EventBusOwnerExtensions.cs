using System;
using com.torvinex.eventbus;
using UnityEngine;

/// <summary>
/// Listeners tied to a GameObject: the UI adds them with its own gameObject and never removes them,
/// so once that object is destroyed the listener is dropped from the bus instead of called.
/// </summary>
public static class EventBusOwnerExtensions
{
	public static void AddListener<T>(this EventBus bus, Action<T> listener, GameObject owner)
	{
		Action<T> ownedListener = null;
		ownedListener = (T message) =>
		{
			if (owner == null)
			{
				bus.RemoveListener(ownedListener);
				return;
			}
			listener(message);
		};
		bus.AddListener(ownedListener);
	}
}
