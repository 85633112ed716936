// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: writer settings the callers set.
using System;

namespace JsonFx.Json {
	public class JsonWriterSettings {
		/// <summary>Name of the member that carries the concrete type of an object (e.g. "_type").</summary>
		public string TypeHintName { get; set; }

		/// <summary>Objects whose runtime type passes this get the type hint member; null writes none.</summary>
		public Func<Type, bool> TypeHintPredicate { get; set; }

		/// <summary>Assembly name written in the type hint in place of the type's own assembly.</summary>
		public string TypeHintAssembly { get; set; }

		/// <summary>Indented, multi-line output; otherwise everything is on one line.</summary>
		public bool PrettyPrint { get; set; }
	}
}
