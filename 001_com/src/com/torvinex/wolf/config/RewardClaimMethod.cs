namespace com.torvinex.wolf.config
{
  public enum RewardClaimMethod
  { // dest: null
    /// <summary>
    /// Stash is 0 and is the default; Claim is 1.
    /// </summary>
    RewardClaimMethodStash = 0,
    RewardClaimMethodClaim,
  } // enum RewardClaimMethod
}
