// Stand-in for the Unity engine: Debug writes the log to the console and to Application's log callbacks.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public sealed class Debug
    {
        private static readonly object s_Lock = new object();

        public static bool isDebugBuild { get { return Application.s_IsDebugBuild; } }
        public static bool developerConsoleVisible { get; set; }

        /// <summary>
        /// The context object is ignored, whereas in Unity it marks which object the message
        /// belongs to in the Editor console.
        /// </summary>
        internal static void Write(LogType type, object message, Object context, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (s_Lock)
            {
                string prefix;
                switch (type)
                {
                    case LogType.Error: prefix = "[Error] "; break;
                    case LogType.Assert: prefix = "[Assert] "; break;
                    case LogType.Warning: prefix = "[Warning] "; break;
                    case LogType.Exception: prefix = "[Exception] "; break;
                    default: prefix = ""; break;
                }
                Console.Out.WriteLine(prefix + text);
                Console.Out.Flush();
            }
            Application.DispatchLog(text, stackTrace ?? string.Empty, type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, context, null); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null, null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args), context, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context, null); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null, null); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), context, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context, null); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null, null); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write(LogType.Error, string.Format(format, args), context, null); }

        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            string text = exception == null ? "Null" : exception.GetType().FullName + ": " + exception.Message;
            Write(LogType.Exception, text, context, exception == null ? null : exception.StackTrace);
            if (exception != null && exception.StackTrace != null)
            {
                lock (s_Lock) Console.Out.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// These checks always run, where Unity compiles Debug.Assert calls out of builds without
        /// UNITY_ASSERTIONS.
        /// </summary>
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null, null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null, null); }
        public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message, null, null); }
        public static void Assert(bool condition, object message, Object context) { if (!condition) Write(LogType.Assert, message, context, null); }
        public static void LogAssertion(object message) { Write(LogType.Assert, message, null, null); }
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) Write(LogType.Assert, string.Format(format, args), null, null); }

        // Drawing helpers draw nothing here.
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Does nothing, whereas Unity pauses the Editor here.
        /// </summary>
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
        public UnityException(string message, Exception innerException) : base(message, innerException) { }
    }
}
