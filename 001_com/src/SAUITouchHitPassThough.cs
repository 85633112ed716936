using UnityEngine;

/// <summary>
/// Used to allow a gameObject to pass registered UICamera.Raycasts 
/// so that it does not get counted as hitting UI (NGUI elements).
/// </summary>
public class SAUITouchHitPassThough : MonoBehaviour 
{
}
