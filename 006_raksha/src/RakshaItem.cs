/*
 * Base for serializable items tied to a RakshaRoot, through which they look up registered
 * databases by type. Items start on the shared DefaultRoot unless given a root, take the input's
 * root when read, and keep their root when deep-copied.
 */
using JsonFx.Json;
using LD = System.Collections.Generic.Dictionary<string, object>;

namespace raksha
{
    abstract public class RakshaItem : ProtoItem
    {
        /// <summary>
        /// Used by every item constructed without a root, or with a null one.
        /// </summary>
        public static RakshaRoot DefaultRoot = new RakshaRoot();
        protected RakshaRoot _root;

        [JsonIgnore] //RootDatabase should never save to json.
        public RakshaRoot Root
        {
            get
            {
                return _root;
            }
        }

        public RakshaItem()
        {
            SetRoot(DefaultRoot);
        }
        public RakshaItem(RakshaRoot root)
        {
            SetRoot(root ?? DefaultRoot);
        }

        public override void Read(ProtoInput input)
        {
            // Taken from the input before base.Read, so the root is in place before any field is
            // read.
            _root = input.Root;
            base.Read(input);
        }

        public T GetDb<T>() where T : RakshaDatabase
        {
            // A missing root and an unregistered type both throw NoTableException, naming T and
            // this item.
            if (_root != null)
            {
                RakshaDatabase db = _root.GetDb<T>();
                if (db == null)
                {
                    throw new NoTableException("Database '" + typeof(T) + "' not found in RakshaRoot[" + _root.GetHashCode() + "], ensure database is registered to root for " + this);
                }
                else
                {
                    return db as T;
                }
            }
            else
            {
                throw new NoTableException("Database '" + typeof(T) + "' not found as RakshaRoot is not set, ensure root is set and database is registered to root for " + this);
            }
        }

        protected bool _IsPropertyDirty(object obj, string id)
        {
            return obj == null && !string.IsNullOrEmpty(id);
        }

        public virtual RakshaItem SetRoot(RakshaRoot root)
        {
            if (root != null)
            {
                // A null root is ignored, and the current one is kept.
                _root = root;
            }
            return this;
        }

        public override ProtoItem DeepCopy()
        {
            // Copies by byte round trip: serializes this item and parses the bytes back as its
            // runtime type under the same root.
            return ProtoInput.FromBytes(ToBytes(), GetType(), _root);
        }
    }
}
