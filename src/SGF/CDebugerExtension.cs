/*
 * Extension methods that let any object log through CDebuger, tagging each message with the value
 * of a public LOG_TAG field if its type has one, else with the type's simple name. The plain Log
 * overloads compile away unless the EnableLog symbol is defined, and they also return early while
 * CDebuger.EnableLog is off; error and warning go straight through.
 */
using System.Reflection;
using System.Diagnostics;

namespace SGF
{
    public static class CDebugerExtension
    {
        [Conditional("EnableLog")]
		public static void Log(this object obj, string message)
		{
			if (!CDebuger.EnableLog)
			{
				return;
			}
			CDebuger.Log(GetLogTag(obj), message);
		}

		public static void LogError(this object obj, string message)
		{
			CDebuger.LogError(GetLogTag(obj), message);
		}

		public static void LogWarning(this object obj, string message)
		{
			CDebuger.LogWarning(GetLogTag(obj), message);
		}

        [Conditional("EnableLog")]
		public static void Log(this object obj, string format, params object[] args)
		{
			if (!CDebuger.EnableLog)
			{
				return;
			}
			string massage = string.Format(format,args);
			CDebuger.Log(GetLogTag(obj), massage);
		}

		public static void LogError(this object obj, string format, params object[] args)
		{
			string massage = string.Format(format,args);
			CDebuger.LogError(GetLogTag(obj), massage);
		}
		
		public static void LogWarning(this object obj, string format, params object[] args)
		{
			string massage = string.Format(format,args);
			CDebuger.LogWarning(GetLogTag(obj), massage);
		}

		private static string GetLogTag(object obj)
		{
			// GetField with no binding flags finds public instance or static fields. A LOG_TAG
			// whose value is not a string makes the cast throw.
			FieldInfo Values = obj.GetType().GetField("LOG_TAG");
			if(Values !=null)
			{ 
				return (string)Values.GetValue(obj);
			}
			return obj.GetType().Name;
		}
    }
}
