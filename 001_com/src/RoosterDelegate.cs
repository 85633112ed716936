/// <summary>
/// Parameterless callback that yields an int value.
/// </summary>
public delegate int RoosterDelegate();
