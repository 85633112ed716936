/*
 * Wraps JsonFx so that types assignable to DerivedRakshaItem carry a "_type" hint and can read
 * back as their concrete subtype. Writer and reader settings are created lazily, cached in static
 * fields, and shared by every call. Each Deserialize call writes its target type's assembly name
 * into the shared reader settings.
 */
using System;
using JsonFx.Json;

namespace raksha {
	public static class RakshaJson {
		private static JsonWriterSettings _defaultWriterSettings;
		private static JsonReaderSettings _defaultReaderSettings;
		public const string TypeHintName = "_type";
		public static readonly Type DerivedRakshaType = typeof (DerivedRakshaItem);

		public static string TypeHintAssembly {
			get {
				// A fixed assembly name is put into written hints, while reads replace it with the
				// target type's assembly.
				return "Assembly-CSharp";
			}
		}

		public static bool TypeHintPredicate(Type t) {
			return DerivedRakshaType.IsAssignableFrom(t);
		}

		static JsonWriterSettings DefaultWriterSettings {
			get {
				if (_defaultWriterSettings == null) {
					var settings = new JsonWriterSettings();
					settings.TypeHintName = TypeHintName;
					settings.TypeHintPredicate = TypeHintPredicate;
					settings.TypeHintAssembly = TypeHintAssembly;
					_defaultWriterSettings = settings;
				}

				return _defaultWriterSettings;
			}
		}

		static JsonReaderSettings DefaultReaderSettings {
			get {
				if (_defaultReaderSettings == null) {
					var settings = new JsonReaderSettings();
					settings.TypeHintName = TypeHintName;
					settings.TypeHintAssembly = TypeHintAssembly;
					_defaultReaderSettings = settings;
				}

				return _defaultReaderSettings;
			}
		}

		public static string Serialize(object obj, JsonWriterSettings settings = null) {
			if (settings == null) {
				settings = DefaultWriterSettings;
			}
			else {
				// Caller settings are changed in place to use the same hint name, assembly and
				// predicate as the defaults.
				settings.TypeHintName = TypeHintName;
				settings.TypeHintAssembly = TypeHintAssembly;
				settings.TypeHintPredicate = TypeHintPredicate;
			}

			return JsonWriter.Serialize(obj, settings);
		}

		public static T Deserialize<T>(string str, bool resolveOneOfs = true) {
			// generic way
			var settings = DefaultReaderSettings;
			// This mutates the shared cached settings, so the value stays until the next
			// Deserialize call overwrites it.
			settings.TypeHintAssembly = typeof (T).Assembly.GetName().Name;
			// For hinted types, the untyped read lets "_type" choose the concrete class, which is
			// then cast to T; otherwise T fixes the type.
			if (resolveOneOfs && TypeHintPredicate(typeof (T))) {
				return (T) new JsonReader(str, settings).Deserialize();
			}
			return new JsonReader(str, settings).Deserialize<T>();
		}

		public static object Deserialize(string str, Type t, bool resolveOneOfs = true) {
			// generic way
			var settings = DefaultReaderSettings;
			settings.TypeHintAssembly = t.Assembly.GetName().Name;
			// A null type lets the hint decide, the same choice the generic overload makes.
			return new JsonReader(str, settings).Deserialize(resolveOneOfs && TypeHintPredicate(t) ? null : t);
		}

		public static object Copy(object obj) {
			// JSON round trip into obj's runtime type; members marked JsonIgnore, such as Root,
			// are not carried over.
			var str = Serialize(obj);
			return Deserialize(str, obj.GetType());
		}
	}
}
