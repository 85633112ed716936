using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.torvinex.network
{
    /// <summary>
    /// Runs the network's callbacks on the engine's main thread, once a frame, where the engine
    /// offers no SynchronizationContext to post them to.
    /// </summary>
    internal class NetworkDispatcher : MonoBehaviour
    {
        private static NetworkDispatcher instance;
        private static readonly Queue<Action> pending = new Queue<Action>();

        /// <summary>
        /// Called on the main thread, before any callback is posted.
        /// </summary>
        internal static void EnsureCreated()
        {
            if (instance == null)
            {
                GameObject go = new GameObject("NetworkDispatcher");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<NetworkDispatcher>();
            }
        }

        internal static void Post(Action action)
        {
            lock (pending)
            {
                pending.Enqueue(action);
            }
        }

        void Update()
        {
            while (true)
            {
                Action action;
                lock (pending)
                {
                    if (pending.Count == 0)
                    {
                        return;
                    }
                    action = pending.Dequeue();
                }
                action();
            }
        }
    }
}
