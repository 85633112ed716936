using System;
using UnityEngine;

/// <summary>
/// A wrapper for real-time FPS measurements that allows 
/// them to be explicitly switched on and off.
/// 
/// This allows for accurate 'focused measurements' to be taken
/// to determine how expensive a certain operation is.
/// </summary>
public class SwitchableFpsRecorder : MonoBehaviour {

    // callback whenever a new average is measured
    public Action<float> OnFpsUpdated;

	/// <summary>
	/// Measurement window in seconds of real time.
	/// </summary>
	public float Period = 1.0f;
    public float Fps { get; private set; }

	private float start;
	private int frames = 0;

	private void Start() {
		Reset();
	}

	private void OnEnable() {
		// Restarting on enable keeps time spent disabled out of the next average.
		Reset();
	}

	private void OnDisable() {
	}

	private void Reset() {
		this.start = Time.realtimeSinceStartup;
		this.frames = 0;
	}

	private void Update() {
		float now = Time.realtimeSinceStartup;
		this.frames++;
		// Averages over at least one period; 60 frames over 1.02 seconds gives about 58.8.
		if (now >= this.start + this.Period) {
            // Uses real time, so time scale changes do not skew the result.
            Fps = frames / (now - start);
            if (OnFpsUpdated != null) {
                OnFpsUpdated(Fps);
            }
			Reset();
		}
	}
}
