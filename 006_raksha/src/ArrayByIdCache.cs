/*
 * String-keyed dictionary bound to one array: the array's hash code fills the high 32 bits of a
 * fingerprint and its length the low bits, and IsValidFor compares another array's fingerprint
 * against it.
 */
using System.Collections.Generic;

namespace raksha {
	public class ArrayByIdCache : Dictionary<string, object> {
		long originalHash;

		public ArrayByIdCache(System.Array original, int capacity)
			: base(capacity) {
			originalHash = GetHashOf(original);
		}

		public bool IsValidFor(System.Array obj) {
			return this != null && originalHash == GetHashOf(obj);
		}

		long GetHashOf(System.Array original) {
			return ((long)original.GetHashCode() << 32) + original.Length;
		}
	}
}
