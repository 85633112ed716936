namespace com.torvinex.wolf
{
    /// <summary>
    /// The game's Logger under the wolf namespace; every call goes to the global Logger.
    /// </summary>
    public static class Logger
    {
        public static void InfoCh(string channel, params object[] objects)
        {
            global::Logger.InfoCh(channel, objects);
        }
    }
}
