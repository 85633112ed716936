using System.Collections.Generic;
using UnityEngine;


namespace PerformanceTesting.Writer
{
    /// <summary>
    /// Help functions 
    /// </summary>
    public static class WriterTools
    {
        /// <summary>
        /// Create Key/Value pairs for a specific event type
        /// </summary>
        /// <param name="eventType">Type of the event</param>
        /// <param name="eventName">Name of the event</param>
        /// <param name="gameData">Game recorded fields</param>
        /// <param name="customEventData">Individual recorded fields </param>
        /// <returns>Key/Value pairs for a specific event</returns>
        public static Dictionary<string, object> CreateFields(string eventType, string eventName, Dictionary<string, string> gameData, Dictionary<string, string> customEventData)
        {
            // The standard fields are added first, so gameData or custom data that reuses any of
            // these keys makes Add throw.
            Dictionary<string, object> fields = new Dictionary<string, object>
            {
                {"type", eventType},
                {"event", eventName},

                //Add device info
                {"deviceName", SystemInfo.deviceName},
                {"deviceType", SystemInfo.deviceType},
                {"platform", Application.platform},
                {"os", SystemInfo.operatingSystem},
                
                //Graphics
                {"graphicsDeviceName", SystemInfo.graphicsDeviceName},
                {"graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor},
                {"graphicsApi", SystemInfo.graphicsDeviceType},
                {"concurrentRendering", SystemInfo.graphicsMultiThreaded},
                {"shaderLevel", SystemInfo.graphicsShaderLevel},

                //System
                {"model", SystemInfo.deviceModel},
                {"systemMemorySize", SystemInfo.systemMemorySize},
                {"graphicsMemorySize", SystemInfo.graphicsMemorySize},
                {"processorCount", SystemInfo.processorCount},
                {"processorType", SystemInfo.processorType},
                {"unityVersion", Application.unityVersion},
            };

            if (gameData != null)
            {
                //Add game specific values
                foreach (var entry in gameData)
                {
                    // A key present in both gameData and customEventData throws on the second Add;
                    // data sets must not overlap.
                    fields.Add(entry.Key, entry.Value);
                }
            }

            if (customEventData != null)
            {
                //Add custom values
                foreach (var entry in customEventData)
                {
                    fields.Add(entry.Key, entry.Value);
                }
            }

            return fields;
        }
    }
}
