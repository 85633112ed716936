// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: reader settings the callers set.
namespace JsonFx.Json {
	public class JsonReaderSettings {
		/// <summary>Name of the member whose value picks the concrete class of an object.</summary>
		public string TypeHintName { get; set; }

		/// <summary>Assembly in which type hints are looked up, whatever assembly the hint names.</summary>
		public string TypeHintAssembly { get; set; }
	}
}
