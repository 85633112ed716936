using System.Collections.Generic;

namespace TorviNex.Collections
{
	/// <summary>
	/// A set of enum values, each either set or not.
	/// </summary>
	public class FlagSet<T> where T : struct
	{
		private readonly HashSet<T> flags = new HashSet<T>();

		public bool IsSet(T flag)
		{
			return flags.Contains(flag);
		}

		public void Set(T flag)
		{
			flags.Add(flag);
		}
	}
}
