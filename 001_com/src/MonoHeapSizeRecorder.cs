/*
 * Samples the Mono heap size in megabytes from the Unity profiler, dividing bytes by 1048576, and
 * reports it as prf_mono_heap_size.
 */
using System;
using UnityEngine;

public class MonoHeapSizeRecorder : MemoryRecorder
{
	
	#region Overriden MemoryRecorder methods
	
	protected override float GetValue()
	{
		return (float)Profiler.GetMonoHeapSize() / 1048576f;
	}
	
	public override String Key
	{
		get { return "prf_mono_heap_size"; }
	}
	
	public override String ShortKey
	{
		get { return "MS"; }
	}
	
	#endregion
}
