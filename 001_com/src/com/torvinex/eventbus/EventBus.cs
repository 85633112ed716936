using System;
using System.Collections.Generic;

namespace com.torvinex.eventbus
{
    /// <summary>
    /// Events by type: a listener added for T gets every T fired after, in the order listeners were
    /// added, until removed; a one-shot listener is removed before it is called. Listeners added
    /// or removed while an event is being sent take effect from the next event.
    /// </summary>
    public class EventBus : IEventBus
    {
        private readonly Dictionary<Type, List<Delegate>> listeners = new Dictionary<Type, List<Delegate>>();
        private readonly List<Delegate> oneShots = new List<Delegate>();

        public void AddListener<T>(Action<T> listener)
        {
            List<Delegate> list;
            if (!listeners.TryGetValue(typeof(T), out list))
            {
                list = new List<Delegate>();
                listeners[typeof(T)] = list;
            }
            list.Add(listener);
        }

        public void AddOneShotListener<T>(Action<T> listener)
        {
            AddListener(listener);
            oneShots.Add(listener);
        }

        public void RemoveListener<T>(Action<T> listener)
        {
            List<Delegate> list;
            if (listeners.TryGetValue(typeof(T), out list))
            {
                list.Remove(listener);
            }
            oneShots.Remove(listener);
        }

        public void Fire<T>(T message)
        {
            List<Delegate> list;
            if (!listeners.TryGetValue(typeof(T), out list))
            {
                return;
            }
            foreach (Delegate listener in list.ToArray())
            {
                if (oneShots.Remove(listener))
                {
                    list.Remove(listener);
                }
                ((Action<T>)listener)(message);
            }
        }
    }
}
