/// <summary>
/// Integer error codes reported across the game, kept as named constants so every subsystem uses
/// the same number for the same failure. Zero means no error and -1 marks a Unity error; the rest
/// run upward from 9 in mostly consecutive steps. Two constants sit far outside that run, so any
/// range check over these codes has to allow for them.
/// </summary>
public static class ErrorCodes {
    /// <summary>
    /// Zero is reserved for success, so it must never be reused for a failure.
    /// </summary>
    public const int NotError = 0;
    /// <summary>
    /// This is the only negative code, which keeps it apart from every positive subsystem code.
    /// </summary>
    public const int UnityError = -1;
    public const int Net = 9;
    public const int GatewayError = 10;
    public const int RpcError = 11;
    public const int ConfigLoad = 12;
    public const int ResourceMissing = 13;
    public const int SpriteMissing = 14;
    public const int CommsQueueError = 15;
    public const int PrefabSetup = 16;
    public const int HarvestResource = 17;
    public const int ResourceDistribution = 18;
    public const int SceneTransition = 19;
    public const int TileWorld = 20;
    /// <summary>
    /// Value 21 is not assigned; the sequence goes from TileWorld at 20 straight to 22.
    /// </summary>
    public const int SoundInit = 22;
    public const int AllianceRoleChange = 23;
    public const int AllianceContestNotFound = 24;
    public const int LeaderboardLoad = 25;    
    public const int AssetError = 26;
    public const int Actions = 27;
    public const int LoadProfile = 28;
    public const int PlayerStat = 29;
    public const int PluginError = 30;
    public const int AssetBundleError = 31;
    public const int ObbError = 32;
    public const int Profile = 33;
    public const int Troop = 34;
    public const int RoosterError = 35;
    public const int BuildingError = 36;
    public const int UserFingerprintError = 37;
    public const int MapNodeViewError = 38;
    public const int ReplayRandomSeedOutOfSync = 39;
    public const int PurchaseNotInProgress = 40;
    public const int PurchaseIncorrectSku = 41;
    public const int PurchaseBadDeveloperPayload = 42;
    public const int PurchaseFailed = 43;
    public const int Reward = 44;
    public const int RequirementSwitchPredicate = 45;
    public const int ConfigParse = 46;
    public const int EntityUID = 47;
    public const int DefenderTitanLevel = 48;
    public const int AssetBundleManifestDownloadFail = 49;
    public const int TroopDonation = 50;
    public const int TileWorldDeterminism = 51;
    public const int ReplayOutOfSync = 52;
    public const int Feedback = 53;
    public const int SessionError = 54;
    public const int HardCrash = 55;
    public const int BattleValidatorFail = 56;
    public const int InvalidSwitch = 57;
    public const int TooManyVertPanel = 58;
    public const int UnlocalisedText = 59;
    public const int ServerMaintenance = 60;
    public const int PurchaseComplete = 61;
    public const int ConsumeComplete = 62;
    public const int ConsumeFailed = 63;
    public const int PurchaseValidationFailed = 64;
    public const int AssetPool = 65;
	public const int RestoreIAPFailed = 66;
    public const int PurchaseNotReady = 67;
    public const int PurchaseInitFail = 68;
    public const int GuardianMode = 69;
    public const int MathTest = 70;
    public const int LiveConfig = 71;
    public const int WorldView = 72;
    public const int DeepLinking = 73;
    public const int Permissions = 74;
    public const int GetCMSFail = 75;
    public const int GCAuthFail = 76;
    public const int GPAuthFail = 77;
    public const int RelicWars = 78;
    public const int Crafting = 79;
    public const int DuplicateAncients = 80;
    public const int NonHomeCanvasUsed = 81;
    public const int TitanGear = 82;

    public const int TimeLockedChest = 83;
    public const int ResourceEventHud = 84;

    /// <summary>
    /// This is the highest value in the consecutive run, since 83 to 85 follow TitanGear at 82 with
    /// no gap.
    /// </summary>
    public const int TitanEvoMaterial = 85;
	
	// these are intentionally out of order in order to not conflict with prod legacy codes.
	public const int PLAYING_ON_ANOTHER_DEVICE = 1033;
    /// <summary>
    /// This threshold is far larger than any other code in this class, so none of the named codes
    /// reach it.
    /// </summary>
    public const int UNITY_ERROR_MIN_HASH = 900000000;
}
