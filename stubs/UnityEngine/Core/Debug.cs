// Stands in for UnityEngine.Debug: every log call prints one entry to standard output.
using System;

namespace UnityEngine {
    public class Debug {
        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("warning: ", message); }
        public static void LogError(object message) { Write("error: ", message); }
        public static void LogException(Exception exception) { Write("exception: ", exception); }

        static void Write(string level, object message) {
            Console.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }
    }
}
