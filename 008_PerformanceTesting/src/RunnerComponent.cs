using System.Collections.Generic;
using UnityEngine;

namespace PerformanceTesting
{
    public class RunnerComponent : MonoBehaviour
    {
        private Runner TestRunner;

        /// <summary>
        /// Builds a hidden host object whose Update drives Runner.Update once per frame. DontSave
        /// keeps it out of saved scenes.
        /// </summary>
        public static Runner Create(Dictionary<string, string> gameData = null)
        {
            var GO = new GameObject("PerformanceTesting");
            var comp = GO.AddComponent<RunnerComponent>();

            comp.TestRunner = new Runner();
            comp.TestRunner.Initialise(gameData);

            GO.hideFlags = HideFlags.DontSave;
            comp.hideFlags = HideFlags.DontSave;

            return comp.TestRunner;
        }

        private void Update()
        {
            if (TestRunner != null)
            {
                TestRunner.Update();
            }
        }
    }
}
