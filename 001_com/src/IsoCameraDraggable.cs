/// <summary>
/// Parameterless delegate returning a bool, typed to decide whether the camera can be dragged.
/// </summary>
public delegate bool IsoCameraDraggable();
