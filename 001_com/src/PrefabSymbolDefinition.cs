using UnityEngine;

/// <summary>
/// Every unique prefab extracted from a scene gets a PrefabSymbolDefinition at its root transform.
/// </summary>
public sealed class PrefabSymbolDefinition : MonoBehaviour, PrefabSymbolic
{}
