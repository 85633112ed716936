namespace TorviNex.NetworkStateControl
{
    /// <summary>
    /// An error to tell the player about: its code, the text to show (FriendlyMessage) and the
    /// details for the log (DebugMessage).
    /// </summary>
    public class ErrorIncident
    {
        public int ErrorCode { get; private set; }
        public string FriendlyMessage { get; private set; }
        public string DebugMessage { get; private set; }
        public string FriendlyButtonText;
        public bool LogAsError = true;

        public ErrorIncident(int errorCode, string friendlyMessage = null, string debugMessage = null)
        {
            ErrorCode = errorCode;
            FriendlyMessage = friendlyMessage;
            DebugMessage = debugMessage;
        }

        public string GetLogString()
        {
            return "code " + ErrorCode + ": " + FriendlyMessage + (DebugMessage != null ? " (" + DebugMessage + ")" : string.Empty);
        }
    }
}
