// Stand-in for UnityEngine's Debug and LogType (Unity is not part of this project): logs to standard output and Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public static class Debug
    {
        /// <summary>
        /// Log and LogWarning send Application.SendLog an empty stack trace. Unity by default
        /// supplies a script stack trace for these too.
        /// </summary>
        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, StackHere()); }

        public static void LogException(Exception exception) { LogException(exception, null); }

        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, StackHere()); }

        /// <summary>Pauses the editor in Unity; the stand-in has no editor to pause.</summary>
        public static void Break() { }

        static string StackHere() { return new System.Diagnostics.StackTrace(2, true).ToString(); }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            string line = type == LogType.Log ? text : type + ": " + text;
            if (type == LogType.Exception && !string.IsNullOrEmpty(stackTrace)) line += Environment.NewLine + stackTrace;
            Console.Out.WriteLine(line);
            Application.SendLog(text, stackTrace ?? "", type);
        }
    }
}
