/*
 * Averages frame rate over windows of updateInterval seconds and samples memory every
 * memoryInterval seconds, sending both to analytics. A new client context sets captureAt one
 * second ahead, which forces a memory sample and an early FPS report before captureAt is cleared.
 */
using System.Collections.Generic;
using comms;
using UnityEngine;

public class FpsRecorder : MonoBehaviour
{
	protected float fps = 0;

	#region Public properties

	/// <summary>
	/// The order sets the order of the Key and Key_max parameters added to each report.
	/// </summary>
	public MemoryRecorder[] memoryRecorders =
	{
		new HeapUsedRecorder(),
		new TotalReservedRecorder(),
		new MonoHeapUsedRecorder(),
		new MonoHeapSizeRecorder(),
	};

	#endregion

	#region Private properties

	private int frames;
	private float lastTime;
	private float captureAt = 0;
	private float lastMemoryTime;
	private float updateInterval = 120;
	public float memoryInterval = 60;

	#endregion



	#region Unity messages

	void Start()
	{
		lastTime = Time.realtimeSinceStartup;
		lastMemoryTime = Time.realtimeSinceStartup;

		if (Session.Exists)
		{
			Session.Instance.Context.OnNewContext += this.CaptureAfter1s;
		}
	}

	public void ResetMemory()
	{
		for (int i = 0, max = memoryRecorders.Length; i < max; i++)
		{
			MemoryRecorder memoryRecorder = memoryRecorders[i];
			memoryRecorder.Reset();
		}
	}

	void OnDestroy()
	{
		if (Session.Exists)
		{
			Session.Instance.Context.OnNewContext -= this.CaptureAfter1s;
		}
	}

	private void CaptureAfter1s(com.torvinex.wolf.config.ClientContext ctxt)
	{
		// Storing an absolute time lets Update compare it against realtimeSinceStartup on any
		// later frame.
		captureAt = Time.realtimeSinceStartup + 1;
	}

	// Update is called once per frame
	void Update()
	{
		if (!Session.Exists)
		{
			return;
		}

		float time = Time.realtimeSinceStartup;

        // A memoryInterval of zero or less turns off periodic sampling, but a pending captureAt
        // still triggers a sample.
        if ((memoryInterval > 0 && time >= lastMemoryTime + memoryInterval) ||
			(captureAt != 0 && time >= captureAt))
		{
			for (int i = 0, max = memoryRecorders.Length; i < max; i++)
			{
				MemoryRecorder memoryRecorder = memoryRecorders[i];
				memoryRecorder.Capture();
			}
			lastMemoryTime = time;
		}

		if (updateInterval > 0)
		{
			frames++;
			// For example, 7200 frames counted over a 120 second window give an fps of 60.
			if (time >= lastTime + updateInterval || (captureAt != 0 && time >= captureAt))
			{
				// This guard keeps the division below from dividing by zero when no time has
				// passed.
				if (time > lastTime)
				{
					fps = frames / (time - lastTime);
					frames = 0;
					lastTime = time;
					if (fps != 0)
					{
						ReportFps();
					}

					// Clearing captureAt here stops the forced capture from repeating on later
					// frames.
					captureAt = 0;
				}
			}
		}
	}


	#endregion

	public void AddMemoryParameters(Dictionary<string, string> parameters)
	{
		for (int i = 0, max = memoryRecorders.Length; i < max; i++)
		{
			MemoryRecorder memory = memoryRecorders[i];
			// Each recorder adds two entries, for example prf_heap_used with the latest sample and
			// prf_heap_used_max with the highest sample since Reset.
			parameters[memory.Key] = memory.Current.ToString();
			parameters[memory.Key + "_max"] = memory.Max.ToString();
		}
	}

	protected virtual void ReportFps()
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>()
		{
			{"prf_timing", fps.ToString()},
		};
		AddMemoryParameters(parameters);
		Analytics.AddDeviceParams(parameters);

		Analytics.TrackEvent("performance.track.fps", parameters);

		if (Session.Exists && Session.Instance.Network != null && Session.Instance.Network.LatencyReporter != null)
		{
			NetworkLatencyReporter reporter = Session.Instance.Network.LatencyReporter;
			if (reporter.MaxMsTakenToSend > 0)
			{
				parameters = new Dictionary<string, string>()
					{
						{"prf_timing", (reporter.MaxMsTakenToSend * 0.001f).ToString()},
					};
				Analytics.AddDeviceParams(parameters);
				Analytics.TrackEvent("performance.track.latency", parameters);
			}
		}
	}
}
