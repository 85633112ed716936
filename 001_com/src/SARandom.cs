using System;
using System.Collections.Generic;

/// Random number generator
public class SARandom
{
	/// <summary>
	/// GetFloat yields multiples of 1/10000, from 0 to 0.9999, and never 1.0.
	/// </summary>
	protected const int accuracy = 10000;
	private int seed;
	private int seed2;
	
	/**
	 * SARandom(params int[] state)
	 * Creates a new SARandom with the specified seeds to initialize the state.
	 */
	public SARandom(params int[] state)	
	{
		int count = state.Length;
		
		// Two or more values restore a saved State exactly. One value goes through SetSeed, and
		// none uses seed 1.
		if(count > 1)
		{
			State = state;
		}
		else if(count > 0)
		{
			SetSeed(state[0]);
		}
		else
		{
			SetSeed(1);
		}
	}
	
	/**
	 * Range(float min, float max)
	 * Returns a random value that lies between the specified minimum and maximum values.
	 */
	public float Range(float min, float max)
	{
		float range = max - min;
		// Result lies in [min, max), in steps of (max - min) / 10000.
		return min + GetFloat() * ((float)range);
	}
	
	/**
	 * Range(int min, int max)
	 * Returns a random value that lies between the specified minimum and maximum values.
	 */
	public int Range(int min, int max)
	{
		// max is exclusive, so the result is in [min, max). When max equals min, the modulo
		// divides by zero.
		int next = GetNext();
		int range = max - min;
		next %= range;
		return min + next;
	}
	
	public bool Chance(float probability)
	{
		if(probability >= 1.0f)
		{
			return true;
		}
		else if(probability <= 0.0f)
		{
			return false;
		}
		// With probability 0.3, about 3000 of the 10000 possible floats give true.
		return probability >= GetFloat();
	}
	
	/**
	 * Retrieves the current floating-point random number between 0.0 and 1.0.
	 */
	public float GetFloat()
	{
		float next = GetNext();
		next %= accuracy;
		return next / accuracy;
	}
	
	/**
	 * Shake(float value, float delta)
	 * Returns a value adjusted between value + delta and value - delta.
	 */
	public float Shake(float value, float delta)
	{
		return value + Range(-delta, delta);
	}
	
	/// <summary>
	/// Pick a random item from a list, returns null if the list is null or empty
	/// </summary>
	/// <param name="list"></param>
	/// <returns></returns>
	public T PickOne<T>(IList<T> list) where T : class
	{
		if(list != null)
		{
			int count = list.Count;
			if(count > 0)
			{
				return list[Range(0, count)];
			}
		}
		
		return null;
	}
	
	/**
	 * SetSeed(int newSeed)
	 * Sets the seed of the Random number to generate.
	 */
	public void SetSeed(int newSeed)
	{
		// In a zero state each step below maps 0 to 0, so that stream would stay at zero forever.
		if(newSeed == 0)
		{
			newSeed = 1;
		}
		
		seed	= newSeed;
		// The second stream is derived from the same seed. The first output is then discarded so
		// the two streams mix before use.
		seed2	= newSeed * (5430 + 1) + (4396 + 1);
		GetNext();
	}
	
	/**
	 * GetNext()
	 * Gets the next random number.
	 */
	protected virtual int GetNext()
	{
		// Each line is a 16-bit multiply-with-carry step: the low 16 bits are multiplied and the
		// carry from the high 16 bits is added.
		seed	= 36969 * (seed & 65535) + (seed >> 16);
		seed2	= 18000 * (seed2 & 65535) + (seed2 >> 16);
		
		int result	= (seed << 16) + seed2;

		if(result < 0)
		{
			result *= -1;
		}
		
		return result;
	}
	
	/**
	 * State
	 * Gets/Sets the internal seed states.
	 */
	public int[] State
	{
		get
		{
			// Returns a fresh array. Feeding it back through State or the constructor replays the
			// same sequence.
			return new int[] { seed, seed2 };
		}
		
		set
		{
			if(value.Length >= 2)
			{
				seed	= value[0];
				seed2	= value[1];
			}
			else
			{
				Logger.Error(20002, "Invalid seed count");
			}
		}
	}
	
	/// <summary>
	/// Stateless: the same seed always gives the same float. Only the first stream's formula is
	/// used, and no instance state changes.
	/// </summary>
	public static float GetFloatFromSeed(int seed)
	{
		float next = GetNextFromSeed(seed);
		
		next %= accuracy;
		
		return next / (float)accuracy;
	}

	private static int GetNextFromSeed(int seed)
	{
		seed = 36969 * (seed & 65535) + (seed >> 16);
		
		int result = seed << 16;
		
		if(result < 0)
		{
			result *= -1;
		}
		
		return result;
	}
}
