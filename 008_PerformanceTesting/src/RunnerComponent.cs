/*
 * Hosts a Runner on a new GameObject so that Unity's per-frame Update drives Runner.Update, which
 * makes every recorder collect once a frame.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PerformanceTesting
{
    public class RunnerComponent : MonoBehaviour
    {
        private Runner TestRunner;

        /// <summary>
        /// Callers keep the returned Runner. The component holds the only other reference to it.
        /// </summary>
        public static Runner Create(Dictionary<string, string> gameData = null)
        {
            var hostObject = new GameObject("PerformanceTesting");
            var runnerComponent = hostObject.AddComponent<RunnerComponent>();

            runnerComponent.TestRunner = new Runner();
            runnerComponent.TestRunner.Initialise(gameData);

            // DontSave keeps both the object and the component out of saved scenes.
            hostObject.hideFlags = HideFlags.DontSave;
            runnerComponent.hideFlags = HideFlags.DontSave;

            return runnerComponent.TestRunner;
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
