namespace com.torvinex.servertime
{
    /// <summary>
    /// The server time the game keeps: the local clock moved by the offset last set from the server.
    /// </summary>
    public class BasicServerTime : ServerTime
    {
        /// <summary>
        /// Server time now, as a Unix timestamp in milliseconds.
        /// </summary>
        public long GetCurrentTimeLongMs()
        {
            return GetCurrentTimeLong();
        }
    }
}
