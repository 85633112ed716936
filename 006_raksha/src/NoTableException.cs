/*
 * Thrown by RakshaItem.GetDb when no root is set or the requested database type is not registered
 * in it.
 */
using System;

namespace raksha {
	public class NoTableException : Exception {
		public NoTableException(string str) : base(str) { }
	}
}
