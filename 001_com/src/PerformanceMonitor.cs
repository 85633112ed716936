/*
 * A toggleable on-screen overlay showing fps and several memory readings. Each fps update from the
 * recorder triggers a capture on every memory recorder. OnGUI draws the current and peak value of
 * each reading, but only while DeviceSettings.ShowPerformance is set.
 */
using System.Text;
using UnityEngine;

public class PerformanceMonitor : MonoBehaviour
{
	private static PerformanceMonitor instance = null;

	private SwitchableFpsRecorder fpsRecorder;

	public MemoryRecorder[] memoryRecorders = new MemoryRecorder[]{
		new HeapUsedRecorder(),
		new TotalReservedRecorder(),
		new MonoHeapUsedRecorder(),
		new MonoHeapSizeRecorder(),
	};

	/// <summary>
	/// Destroys the component if one exists, otherwise creates it on a static "MemoryMonitor"
	/// object. The result is the implicit bool conversion of instance.
	/// </summary>
	public static bool Toggle()
	{
		if (instance)
		{
			Destroy(instance);
		}
		else
		{
			instance = AppUtils.GetOrCreateStaticGameObject<PerformanceMonitor>("MemoryMonitor");
		}

		return instance;
	}


	void Start()
	{
		// Uses the static instance's GameObject, so this relies on the component having been
		// created through Toggle.
		fpsRecorder = NGUITools.AddMissingComponent<SwitchableFpsRecorder>(instance.gameObject);
		fpsRecorder.OnFpsUpdated += HandleFpsUpdated;		
	}

	private void HandleFpsUpdated(float fps)
	{
		for(var i = 0; i < memoryRecorders.Length; i++)
		{
			var memoryRecorder = memoryRecorders[i];
			memoryRecorder.Capture();
		}
	}

	public void OnGUI()
	{
		if (DeviceSettings.ShowPerformance)
		{
			GUILayout.BeginArea(new Rect(Screen.width * 0.1f, Screen.height * 0.8f, Screen.width * 0.8f, Screen.height * 0.2f));
		
			var sb = new StringBuilder();
			sb.Append("FPS: " + fpsRecorder.Fps.ToString("F1"));
			for(var i = 0; i < memoryRecorders.Length; i++)
			{
				var memoryRecorder = memoryRecorders[i];
				// Each entry reads as key:current(max), with one decimal.
				sb.Append(" " + memoryRecorder.ShortKey + ":" + memoryRecorder.Current.ToString("F1") + "(" + memoryRecorder.Max.ToString("F1") + ")");
			}
			GUILayout.Label(sb.ToString());
			GUILayout.Label("Device class: " + LODUtils.ToString(WolfDevice.GeneralLOD));
			GUILayout.EndArea();
		}
	}
}
