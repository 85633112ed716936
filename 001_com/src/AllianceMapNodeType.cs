public enum AllianceMapNodeType
{
    None,
    ThroneRoom,	    // Throne room
    Workshop,       // Workshop
    /// <summary>
    /// Kept as a placeholder so the numeric values of later entries stay unchanged.
    /// </summary>
    GuildHall_REMOVED,	// Guild hall - deleted, do not reuse index 3
    WarRoom,		// War room
}
