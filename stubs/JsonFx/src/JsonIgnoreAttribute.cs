// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: the attribute that keeps a member out of JSON.
using System;

namespace JsonFx.Json {
	/// <summary>
	/// A field or property marked with this is neither written nor read.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public class JsonIgnoreAttribute : Attribute {
	}
}
