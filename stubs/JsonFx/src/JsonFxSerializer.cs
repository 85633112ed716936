// Stand-in for JsonFx.Json (1.x fork), written over Newtonsoft.Json: the member rules and type hints shared by JsonReader and JsonWriter.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace JsonFx.Json {
	/// <summary>
	/// Builds Newtonsoft serializers that follow the JsonFx rules: public properties (with a setter) then
	/// public fields, [JsonIgnore] skipped, a member equal to its [DefaultValue] left out, enums as names,
	/// invariant culture, unknown members ignored, and the type-hint member written and read.
	/// </summary>
	internal static class JsonFxSerializer {
		static readonly Dictionary<Tuple<string, string, Delegate>, JsonFxContractResolver> writerResolvers =
			new Dictionary<Tuple<string, string, Delegate>, JsonFxContractResolver>();
		static readonly JsonFxContractResolver readerResolver = new JsonFxContractResolver(null, null, null);

		internal static JsonSerializer ForWriting(JsonWriterSettings settings) {
			JsonFxContractResolver resolver;
			if (settings == null || string.IsNullOrEmpty(settings.TypeHintName) || settings.TypeHintPredicate == null) {
				resolver = readerResolver;
			}
			else {
				var key = Tuple.Create(settings.TypeHintName, settings.TypeHintAssembly, (Delegate)settings.TypeHintPredicate);
				lock (writerResolvers) {
					if (!writerResolvers.TryGetValue(key, out resolver)) {
						resolver = new JsonFxContractResolver(settings.TypeHintName, settings.TypeHintAssembly, settings.TypeHintPredicate);
						writerResolvers[key] = resolver;
					}
				}
			}
			var serializer = Create(resolver);
			serializer.Formatting = settings != null && settings.PrettyPrint ? Formatting.Indented : Formatting.None;
			return serializer;
		}

		internal static JsonSerializer ForReading(JsonReaderSettings settings) {
			var serializer = Create(readerResolver);
			serializer.Converters.Add(new TypeHintConverter(settings));
			return serializer;
		}

		static JsonSerializer Create(IContractResolver resolver) {
			var serializer = new JsonSerializer();
			serializer.ContractResolver = resolver;
			serializer.Culture = CultureInfo.InvariantCulture;
			serializer.NullValueHandling = NullValueHandling.Include;
			serializer.DefaultValueHandling = DefaultValueHandling.Include;
			serializer.MissingMemberHandling = MissingMemberHandling.Ignore;
			serializer.MetadataPropertyHandling = MetadataPropertyHandling.Ignore;
			serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;
			serializer.DateParseHandling = DateParseHandling.None;
			serializer.TypeNameHandling = TypeNameHandling.None;
			serializer.Converters.Add(new StringEnumConverter());
			return serializer;
		}

		/// <summary>
		/// Turns parsed JSON into plain values when no class is asked for: objects become
		/// Dictionary&lt;string, object&gt; (or the class their type hint names), arrays become arrays.
		/// </summary>
		internal static object ToPlain(JToken token, JsonSerializer serializer, JsonReaderSettings settings) {
			switch (token.Type) {
				case JTokenType.Object: {
						var obj = (JObject)token;
						Type hinted = HintedType(obj, settings);
						if (hinted != null) {
							return obj.ToObject(hinted, serializer);
						}
						var dict = new Dictionary<string, object>();
						foreach (var p in obj.Properties()) {
							dict[p.Name] = ToPlain(p.Value, serializer, settings);
						}
						return dict;
					}
				case JTokenType.Array: {
						var items = token.Children().Select(t => ToPlain(t, serializer, settings)).ToArray();
						// Items of one type make an array of that type, as the JsonFx reader does.
						Type itemType = null;
						foreach (var item in items) {
							Type t = item == null ? null : item.GetType();
							if (t == null || (itemType != null && itemType != t)) {
								itemType = typeof(object);
								break;
							}
							itemType = t;
						}
						if (itemType == null || itemType == typeof(object)) {
							return items;
						}
						var typed = Array.CreateInstance(itemType, items.Length);
						Array.Copy(items, typed, items.Length);
						return typed;
					}
				case JTokenType.Integer: {
						object v = ((JValue)token).Value;
						if (v is BigInteger) {
							return (decimal)(BigInteger)v;
						}
						long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
						if (l >= int.MinValue && l <= int.MaxValue) {
							return (int)l;
						}
						return l;
					}
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}

		/// <summary>The class named by the object's type-hint member, looked up in the reader's TypeHintAssembly.</summary>
		internal static Type HintedType(JObject obj, JsonReaderSettings settings) {
			if (settings == null || string.IsNullOrEmpty(settings.TypeHintName)) {
				return null;
			}
			JToken hint;
			if (!obj.TryGetValue(settings.TypeHintName, out hint) || hint.Type != JTokenType.String) {
				return null;
			}
			string full = (string)hint;
			string name = TypeNamePart(full);
			Type type = null;
			if (!string.IsNullOrEmpty(settings.TypeHintAssembly)) {
				type = Type.GetType(name + ", " + settings.TypeHintAssembly, false);
			}
			if (type == null) {
				type = Type.GetType(full, false);
			}
			if (type == null) {
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies()) {
					type = asm.GetType(name, false);
					if (type != null) {
						break;
					}
				}
			}
			return type;
		}

		/// <summary>"Ns.Type, Assembly" → "Ns.Type" (commas inside generic brackets are kept).</summary>
		static string TypeNamePart(string hint) {
			int depth = 0;
			for (int i = 0; i < hint.Length; i++) {
				char c = hint[i];
				if (c == '[') {
					depth++;
				}
				else if (c == ']') {
					depth--;
				}
				else if (c == ',' && depth == 0) {
					return hint.Substring(0, i).Trim();
				}
			}
			return hint.Trim();
		}
	}

	/// <summary>The JsonFx member rules, plus the type-hint member on the writer side.</summary>
	internal class JsonFxContractResolver : DefaultContractResolver {
		readonly string typeHintName;
		readonly string typeHintAssembly;
		readonly Func<Type, bool> typeHintPredicate;

		internal JsonFxContractResolver(string typeHintName, string typeHintAssembly, Func<Type, bool> typeHintPredicate) {
			this.typeHintName = typeHintName;
			this.typeHintAssembly = typeHintAssembly;
			this.typeHintPredicate = typeHintPredicate;
			IgnoreSerializableInterface = true;
			IgnoreSerializableAttribute = true;
		}

		protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization) {
			var result = new List<JsonProperty>();
			var names = new HashSet<string>();
			bool anonymous = IsAnonymous(type);
			var members = new List<MemberInfo>();
			foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
				if (p.GetIndexParameters().Length > 0 || p.GetGetMethod() == null) {
					continue;
				}
				// Get-only properties are computed (look-ups, recursion): only data with a setter is written.
				if (!anonymous && p.GetSetMethod() == null) {
					continue;
				}
				members.Add(p);
			}
			members.AddRange(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
			foreach (var member in members) {
				if (member.IsDefined(typeof(JsonIgnoreAttribute), true) || !names.Add(member.Name)) {
					continue;
				}
				var prop = base.CreateProperty(member, memberSerialization);
				prop.PropertyName = member.Name;
				prop.Ignored = false;
				prop.Readable = true;
				prop.Writable = member is FieldInfo ? !((FieldInfo)member).IsInitOnly : ((PropertyInfo)member).GetSetMethod() != null;
				prop.ShouldSerialize = null;
				prop.GetIsSpecified = null;
				prop.SetIsSpecified = null;
				prop.Order = null;
				prop.Converter = null;
				var dv = (DefaultValueAttribute)member.GetCustomAttribute(typeof(DefaultValueAttribute), true);
				if (dv != null) {
					prop.DefaultValue = dv.Value;
					prop.DefaultValueHandling = DefaultValueHandling.Ignore;
				}
				else {
					prop.DefaultValue = null;
					prop.DefaultValueHandling = DefaultValueHandling.Include;
				}
				result.Add(prop);
			}
			if (typeHintName != null && typeHintPredicate(type) && !names.Contains(typeHintName)) {
				string hint = type.FullName + ", " + (string.IsNullOrEmpty(typeHintAssembly) ? type.Assembly.GetName().Name : typeHintAssembly);
				result.Insert(0, new JsonProperty {
					PropertyName = typeHintName,
					UnderlyingName = typeHintName,
					PropertyType = typeof(string),
					DeclaringType = type,
					ValueProvider = new ConstantValueProvider(hint),
					Readable = true,
					Writable = false
				});
			}
			return result;
		}

		static bool IsAnonymous(Type type) {
			return type.IsDefined(typeof(CompilerGeneratedAttribute), false) && type.Name.Contains("AnonymousType");
		}

		class ConstantValueProvider : IValueProvider {
			readonly string value;

			public ConstantValueProvider(string value) {
				this.value = value;
			}

			public object GetValue(object target) {
				return value;
			}

			public void SetValue(object target, object value) {
			}
		}
	}

	/// <summary>
	/// On read: an object whose type-hint member names a class assignable to the wanted type becomes that class;
	/// a member typed object gets plain values (dictionaries, arrays, numbers).
	/// </summary>
	internal class TypeHintConverter : JsonConverter {
		readonly JsonReaderSettings settings;

		public TypeHintConverter(JsonReaderSettings settings) {
			this.settings = settings;
		}

		public override bool CanWrite {
			get { return false; }
		}

		public override bool CanConvert(Type objectType) {
			return objectType == typeof(object)
				|| (settings != null && !string.IsNullOrEmpty(settings.TypeHintName)
					&& (objectType.IsClass || objectType.IsInterface) && objectType != typeof(string)
					&& !typeof(System.Collections.IEnumerable).IsAssignableFrom(objectType));
		}

		public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
			if (reader.TokenType == JsonToken.Null) {
				return null;
			}
			JToken token = JToken.Load(reader);
			if (objectType == typeof(object)) {
				return JsonFxSerializer.ToPlain(token, serializer, settings);
			}
			var obj = token as JObject;
			if (obj == null) {
				return token.ToObject(objectType);
			}
			Type type = JsonFxSerializer.HintedType(obj, settings);
			if (type == null || !objectType.IsAssignableFrom(type)) {
				type = objectType;
			}
			var contract = serializer.ContractResolver.ResolveContract(type) as JsonObjectContract;
			object target = contract != null && contract.DefaultCreator != null
				? contract.DefaultCreator()
				: RuntimeHelpers.GetUninitializedObject(type);
			using (var sub = obj.CreateReader()) {
				serializer.Populate(sub, target);
			}
			return target;
		}

		public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, JsonSerializer serializer) {
			throw new NotSupportedException();
		}
	}
}
