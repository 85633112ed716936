/*
 * Base class for memory samplers. Capture stores the subclass's current reading and raises Max
 * when the reading is higher. Reset clears only Max.
 */
using System;
using UnityEngine;

public abstract class MemoryRecorder
{
	#region Abstract Properties

	public abstract String Key { get; }
	public abstract String ShortKey { get; }

	#endregion

	#region Protected Methods

	protected abstract float GetValue();

	#endregion

	public float Max;

	public float Current;

	#region Public Methods

	public void Reset()
	{
		Max = 0;
	}

	public void Capture()
	{
		Current = this.GetValue();
		if (Current > Max)
		{
			Max = Current;
		}
	}
	#endregion
}
