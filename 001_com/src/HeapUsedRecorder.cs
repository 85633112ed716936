/*
 * Samples the Unity profiler's used heap size in megabytes, dividing bytes by 1048576, and reports
 * it as prf_heap_used.
 */
using System;
using UnityEngine;

public class HeapUsedRecorder : MemoryRecorder
{
	
	#region Overriden MemoryRecorder methods
	
	protected override float GetValue()
	{
		return (float)Profiler.usedHeapSize / 1048576f;
    }
	
	public override String Key
	{
		get { return "prf_heap_used"; }
	}
	
	public override String ShortKey
	{
		get { return "HU"; }
	}
	
	#endregion
}
