using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#if WOLF_PERSISTENCE // another program's namespace, declared nowhere in the tree
using WolfPersistence;
#endif

public sealed partial class PersistenceSerializer : TypeModel
{
    /// <summary>
    /// Maps each persisted type to a fixed numeric key used in the stored binary form. Keys must
    /// stay unique and must not be reassigned, or models saved earlier will load as the wrong type.
    /// Keys 3 to 9 are unused. New types take a fresh number.
    /// </summary>
    private static readonly Dictionary<Type,int> knownTypes = new Dictionary<Type, int>
    {
#if WOLF_PERSISTENCE // another program's list (WolfPersistence types, declared nowhere); the static constructor in PersistenceSerializer.KnownTypes.cs sets knownTypes
        { typeof (AppModel), 1 },
        { typeof (Storage), 2 },
#region Primary classes
        { typeof (ExportMute), 10 },
        { typeof (Constraint), 11 },
        { typeof (Group), 12 },
        { typeof (MemberInformation), 13 },
        { typeof (Usage), 14 },
        { typeof (DataDomain), 15 },
        { typeof (Method), 16 },
        { typeof (Variable), 17 },
        { typeof (InstanceVariable), 18 },
        { typeof (Argument), 19 },
        { typeof (TemporaryVariable), 20 },
        { typeof (InstanceVariableUsage), 21 },
        { typeof (Message), 22 },
        { typeof (ReturnStatement), 23 },
        { typeof (ReadCharacter), 24 },
        { typeof (ReadCollectionRaw), 25 },
        { typeof (ReadCollectionWithExpression), 26 },
        { typeof (ReadFile), 27 },
        { typeof (ReadNamedDirectSuperkey), 28 },
        { typeof (ReadObjectRaw), 29 },
        { typeof (ReadRowSet), 30 },
        { typeof (Write), 31 },
        { typeof (ParserStructureModel), 32 },
        { typeof (ParserSymbolPath), 33 },
        { typeof (StructureSection), 34 },
        { typeof (ToWrite), 35 },
        { typeof (WriteFollowedByString), 36 },
#endregion
#endif
    };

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
