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

        public static void Warn(params object[] objects)
        {
            global::Logger.Warn(objects);
        }

        public static void Error(int errorCode, params object[] objects)
        {
            global::Logger.Error(errorCode, objects);
        }

        public static void InfoCh(string channel, params object[] objects)
        {
            global::Logger.InfoCh(channel, objects);
        }

        public static void WarnCh(string channel, params object[] objects)
        {
            global::Logger.WarnCh(channel, objects);
        }

        public static void ErrorCh(string channel, int errorCode, params object[] objects)
        {
            global::Logger.ErrorCh(channel, errorCode, objects);
        }
    }
}
