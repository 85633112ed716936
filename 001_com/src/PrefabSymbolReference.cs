using UnityEngine;

/// <summary>
/// PrefabSymbolReference instances reference PrefabSymbolDefinitions by their names. When references are created
/// from a Prefab Template, the Linked switch should be disabled, otherwise any such reference that is still a direct
/// child of the template will *unlink* during on the next scene save.
/// </summary>
[SelectionBase]
public class PrefabSymbolReference : MonoBehaviour
{
    /// <summary>
    /// This is matched against a PrefabSymbolDefinition by name, so renaming the definition breaks
    /// the reference.
    /// </summary>
    public string SymbolName;
    public bool Linked = true;

    public PrefabSymbolReference()
    {}
}
