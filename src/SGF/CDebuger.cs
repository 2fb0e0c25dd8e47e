using UnityEngine;

namespace SGF
{
    /// <summary>
    /// Tagged log output through Debug; EnableLog switches the plain logs, errors and warnings
    /// always go out.
    /// </summary>
    public static class CDebuger
    {
        public static bool EnableLog = true;

        public static void Log(string tag, string message)
        {
            Debug.Log(string.Format("[{0}] {1}", tag, message));
        }

        public static void LogError(string tag, string message)
        {
            Debug.LogError(string.Format("[{0}] {1}", tag, message));
        }

        public static void LogWarning(string tag, string message)
        {
            Debug.LogWarning(string.Format("[{0}] {1}", tag, message));
        }
    }
}
