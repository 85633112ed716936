public enum BattleSaveState
{
    /// <summary>
    /// Explicit values keep meanings stable if entries are reordered.
    /// </summary>
    None = 0,     // not sent
    Saving = 1,     // send in progress
    Saved = 2,     // send completed
}
