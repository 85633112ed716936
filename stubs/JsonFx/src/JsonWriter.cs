// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: writes objects as JSON.
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace JsonFx.Json {
	public class JsonWriter : IDisposable {
		readonly TextWriter output;
		readonly JsonWriterSettings settings;

		public JsonWriter(Stream output)
			: this(output, null) {
		}

		public JsonWriter(Stream output, JsonWriterSettings settings)
			: this(new StreamWriter(output, new UTF8Encoding(false)), settings) {
		}

		public JsonWriter(TextWriter output)
			: this(output, null) {
		}

		public JsonWriter(TextWriter output, JsonWriterSettings settings) {
			if (output == null) {
				throw new ArgumentNullException("output");
			}
			this.output = output;
			this.settings = settings ?? new JsonWriterSettings();
		}

		/// <summary>Writes the value and flushes, so a writer that is never disposed still delivers it.</summary>
		public void Write(object value) {
			var serializer = JsonFxSerializer.ForWriting(settings);
			serializer.Serialize(output, value);
			output.Flush();
		}

		public static string Serialize(object value) {
			return Serialize(value, null);
		}

		public static string Serialize(object value, JsonWriterSettings settings) {
			var sb = new StringBuilder();
			using (var writer = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture)) {
				JsonFxSerializer.ForWriting(settings).Serialize(writer, value);
			}
			return sb.ToString();
		}

		/// <summary>Flushes and closes the underlying writer (and its stream).</summary>
		public void Dispose() {
			output.Flush();
			output.Dispose();
		}
	}
}
