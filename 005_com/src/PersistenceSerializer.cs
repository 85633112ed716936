using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Maps each persisted type to a fixed numeric key used in the stored binary form. Keys must
    /// stay unique and must not be reassigned, or models saved earlier will load as the wrong type.
    /// The static constructor (PersistenceSerializer.2.cs) fills it.
    /// </summary>
    private static readonly Dictionary<Type,int> knownTypes;

    /// <summary>
    /// Does no setup of its own. The type-to-key mapping lives in the static table.
    /// </summary>
    public PersistenceSerializer()
    {
    }

    /// <summary>
    /// The key of a type in the static table, or -1 for a type the model does not know.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int key;
        return knownTypes.TryGetValue(type, out key) ? key : -1;
    }
}
