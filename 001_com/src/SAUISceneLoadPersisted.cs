using UnityEngine;

/// <summary>
/// Any DialogBase or GameObject that uses this class 
/// will not be destroyed upon scene load.
/// </summary>
public class SAUISceneLoadPersisted : MonoBehaviour {
}
