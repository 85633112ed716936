// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: reads JSON into objects.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace JsonFx.Json {
	public class JsonReader {
		readonly TextReader input;
		readonly JsonReaderSettings settings;

		public JsonReader(string input)
			: this(input, null) {
		}

		public JsonReader(string input, JsonReaderSettings settings)
			: this(new StringReader(input), settings) {
		}

		public JsonReader(Stream input)
			: this(input, null) {
		}

		public JsonReader(Stream input, JsonReaderSettings settings)
			: this(new StreamReader(input, true), settings) {
		}

		public JsonReader(TextReader input, JsonReaderSettings settings) {
			if (input == null) {
				throw new ArgumentNullException("input");
			}
			this.input = input;
			this.settings = settings ?? new JsonReaderSettings();
		}

		/// <summary>Reads plain values: objects as Dictionary&lt;string, object&gt; unless a type hint names a class.</summary>
		public object Deserialize() {
			return Deserialize((Type)null);
		}

		public T Deserialize<T>() {
			return (T)Deserialize(typeof(T));
		}

		/// <summary>Reads the value as the given type; null or object reads plain values.</summary>
		public object Deserialize(Type type) {
			var serializer = JsonFxSerializer.ForReading(settings);
			using (var reader = new Newtonsoft.Json.JsonTextReader(input)) {
				reader.DateParseHandling = Newtonsoft.Json.DateParseHandling.None;
				reader.FloatParseHandling = Newtonsoft.Json.FloatParseHandling.Double;
				if (type == null || type == typeof(object)) {
					if (!reader.Read()) {
						return null;
					}
					return JsonFxSerializer.ToPlain(JToken.Load(reader), serializer, settings);
				}
				return serializer.Deserialize(reader, type);
			}
		}

		public static T Deserialize<T>(string value) {
			return new JsonReader(value).Deserialize<T>();
		}
	}
}
