using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Wolf;

/// <summary>
/// Base class for per-profile components. Profile stays null until SetParent is called.
/// </summary>
public abstract class PlayerComponent : IPlayerComponent {
  protected PlayerComponent() {
  }

  public PlayerProfile Profile { get; private set; }
  /// <summary>
  /// User is null when the profile is not a UserProfile.
  /// </summary>
  public UserProfile User { get { return Profile as UserProfile; } }

  /// <summary>
  /// Sets the parent.
  /// If you override this, be sure to call down the chain.
  /// </summary>
  /// <param name="profile">Profile.</param>
  public virtual void SetParent(PlayerProfile profile) {
    Profile = profile;
  }

  /// <summary>
  /// This throws if it is read before SetParent.
  /// </summary>
  public ProfileExtraTO profileExtraTo { get { return Profile.profileExtraTo; } }

  public virtual void PopulateToTO(PlayerTO to) {
  }

  /// <summary>
  /// Populate the data from TO object.
  /// If overriding remember to call down the chain - but
  /// not in 100% of the cases, because the subclass may need to override behaviour.
  /// </summary>
  public virtual void PopulateFromTO(PlayerTO to) {
  }
}
