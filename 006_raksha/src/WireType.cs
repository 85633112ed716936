/*
 * Wire-type codes that ProtoOutput ORs into the low bits of each field key.
 */
using System;

namespace raksha {
	public enum WireType {
		None = -1,
		Varint = 0,
		Fixed64 = 1,
		String = 2,
		StartGroup = 3,
		EndGroup = 4,
		Fixed32 = 5,
		SignedVarint = 8
	}
}
