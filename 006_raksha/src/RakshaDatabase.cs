/*
 * Base for databases that a RakshaRoot holds one instance of per concrete type; changing a
 * database's root also registers it there.
 */
using System;

namespace raksha
{
    public class RakshaDatabase : RakshaItem
    {
        /// <summary>
        /// The base constructor's SetRoot call dispatches to the override below, so a new database
        /// is registered in its own fresh root, not DefaultRoot.
        /// </summary>
        public RakshaDatabase()
            : base(new RakshaRoot())
        {
        }

        public void RegisterToRoot(RakshaRoot root, bool canReplaceDupDb = true)
        {
            if (root != null)
            {
                root.Register(this, canReplaceDupDb);
                // SetRoot registers again with replacement off, which passes because this instance
                // is already the entry for its type.
                if (!ReferenceEquals(_root, root))
                {
                    SetRoot(root);
                }
            }
        }

        public override RakshaItem SetRoot(RakshaRoot root)
        {
            if (root != null)
            {
                base.SetRoot(root);
                // If another instance of this type is already registered, this throws after _root
                // has already been changed.
                root.Register(this, false);
            }
            return this;
        }

        public override void Write(ProtoOutput output)
        {
            throw new NotImplementedException();
        }

        protected override void ReadKey(int _k, ProtoInput _input)
        {
            throw new NotImplementedException();
        }

        public virtual string GetVersion()
        {
            return null;
        }

        public virtual void SetVersion(string ver)
        {

        }
    }
}
