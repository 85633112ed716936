/// <summary>
/// Codes of client errors and purchase log events.
/// </summary>
public static class ErrorCode
{
    /// <summary>
    /// The 9200 codes are asset and war map errors. The 9300 codes are purchase errors, except 9308
    /// and 9309, which log purchase events.
    /// </summary>
    public const int MissingAsset = 9201;
    public const int WarMap = 9202;

    public const int ERROR_IAP_BILLING_INIT_FAILED = 9301;
    public const int ERROR_IAP_BILLING_INIT_FAILED_WITH_MESSAGE = 9302;
    public const int ERROR_IAP_PURCHASE_FAILED = 9303;
    public const int ERROR_IAP_PURCHASE_NOT_ALREADY_IN_PROGRESS = 9304;
    public const int ERROR_IAP_CONSUME_FAILED = 9305;
    public const int ERROR_IAP_RESTORE_FAILED = 9306;
    public const int ERROR_IAP_VALIDATION_FAILED = 9307;
    public const int LOG_PURCHASE_COMPLETE = 9308;
    public const int LOG_PURCHASE_CONSUME_COMPLETE = 9309;
}
