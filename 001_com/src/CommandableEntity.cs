/*
 * Contracts for entities that take commands identified by CommandTag and have a settable cooldown,
 * plus an extension that exposes image, ammo, time left, minimum range and active state for
 * display.
 */
using com.torvinex.wolf.config;

public interface CommandableEntity {
    string CommandTag { get; }
    TileEntity Entity { get; }
    float CommandCooldownSeconds { get; set; }
    
    void OnReceivedCommand(EntityCommandData command);
}

public interface CommandableEntityWDisplay : CommandableEntity
{
    UnityAsset CommandImage { get; }
    int CommandAmmoLeft { get; }
    float CommandSecondsLeft { get; }
    float MinRange { get; }
    bool CommandActive { get; }
}
