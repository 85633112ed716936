/*
 * Samples the total memory Unity has reserved, in megabytes, dividing bytes by 1048576, and
 * reports it under the key prf_total_reserved.
 */
using System;
using UnityEngine;

public class TotalReservedRecorder : MemoryRecorder
{
	
	#region Overriden MemoryRecorder methods
	
	protected override float GetValue()
	{
		return (float)Profiler.GetTotalReservedMemory() / 1048576f;
	}
	
	public override String Key
	{
		get { return "prf_total_reserved"; }
	}
	
	public override String ShortKey
	{
		get { return "TR"; }
	}
	
	#endregion
}
