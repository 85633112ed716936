/*
 * Component, active in edit mode, storing a symbol name and Linked flag.
 */
using UnityEngine;

[ExecuteInEditMode]
[SelectionBase]
public class SymbolReference : MonoBehaviour, ISerializationCallbackReceiver {
		
	public string SymbolName;
	public bool Linked = true;
	

	public void OnAfterDeserialize() {
	}
	
	public void OnBeforeSerialize() {
	}
}
