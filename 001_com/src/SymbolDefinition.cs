/*
 * An empty sealed component whose only role is implementing Symbolic.
 */
using UnityEngine;

public sealed class SymbolDefinition : MonoBehaviour, Symbolic {

}
