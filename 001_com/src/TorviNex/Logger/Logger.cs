namespace TorviNex.Logger
{
    /// <summary>
    /// The game's Logger under its library name; every call goes to the global Logger.
    /// </summary>
    public static class Logger
    {
        public static void Info(params object[] objects)
        {
            global::Logger.Info(objects);
        }

        public static void InfoCh(string channel, params object[] objects)
        {
            global::Logger.InfoCh(channel, objects);
        }
    }
}
