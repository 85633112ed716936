/*
 * Registry mapping each database's exact runtime type to one instance. Items resolve databases
 * through it, and the CreatedInstance event fires for every new root, including the one each
 * RakshaDatabase constructor creates.
 */
using System;
using System.Collections.Specialized;

namespace raksha {
	public class RakshaRoot {
		/// <summary>
		/// if root is an instance creation support.
		/// </summary>
		public static event Action<RakshaRoot> CreatedInstance;

		protected readonly ListDictionary tablesByType = new ListDictionary();

		public RakshaRoot() {
			if (CreatedInstance != null) {
				CreatedInstance(this);
			}
		}

		public void Register(RakshaDatabase table, bool replaceExisting = true) {
			if (table == null) {
				return;
			}

			var t = table.GetType();
			// Accepted when replacement is allowed, when the type is new, or when the same
			// instance registers again; only a different instance for a taken type, with
			// replacement off, throws.
			if (replaceExisting || !tablesByType.Contains(t) || tablesByType[t] == table) {
				tablesByType[t] = table;
			}
			else {
				throw new Exception("Another instance of database " + table.GetType().FullName + " already register in root (You must Unregister first)");
			}
		}

		public void Unregister<T>() {
			Unregister(typeof (T));
		}

		public void Unregister(Type t) {
			tablesByType.Remove(t);
		}

		public RakshaDatabase GetDb<T>() {
			var t = typeof (T);
			// Keys come from table.GetType(), so T must be the exact type: a base type won't find
			// a registered subclass. A missing type returns null.
			return tablesByType.Contains(t) ? ((RakshaDatabase)tablesByType[t]) : null;
		}

		public RakshaDatabase GetDb(Type t) {
			return tablesByType.Contains(t) ? ((RakshaDatabase)tablesByType[t]) : null;
		}
	}
}
