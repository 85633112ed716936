/*
 * Samples used Mono heap memory in megabytes from the Unity profiler, dividing bytes by 1048576,
 * and reports it as prf_mono_heap_used.
 */
using System;
using UnityEngine;

public class MonoHeapUsedRecorder : MemoryRecorder
{
	
	#region Overriden MemoryRecorder methods
	
	protected override float GetValue()
	{
		return (float)Profiler.GetMonoUsedSize() / 1048576f;
	}
	
	public override String Key
	{
		get { return "prf_mono_heap_used"; }
	}
	
	public override String ShortKey
	{
		get { return "MU"; }
	}
	
	#endregion
}
