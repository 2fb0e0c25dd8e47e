/*
 * Sends every log message except asserts and warnings to the server as an error report, and sends
 * a given stack trace only once while it stays in a list of recent traces.
 */
using UnityEngine;
using System.Collections.Generic;


public class LogCollector : MonoBehaviour
{
	private List<string> debugErrorMsg = new List<string>();


	public void OnEnable()
	{
		Application.logMessageReceived += HandleLog;
	}
	
	public void OnDisable()
	{
		Application.logMessageReceived -= HandleLog;
	}

	public void HandleLog(string logString, string stackTrace, LogType type) {
		if (type == LogType.Assert || type == LogType.Warning) {
			return;
		}

		// Duplicates are found by stack trace alone. The oldest entry is dropped first, so the
		// list holds at most 501 traces, and a trace that was dropped can be reported again.
		if (debugErrorMsg.Find (x => x.Equals (stackTrace)) == null) {
			if (debugErrorMsg.Count > 500) {
				debugErrorMsg.RemoveAt (0);
			}
			debugErrorMsg.Add (stackTrace);
		} else {
			return;
		}

		string str = string.Empty;
		str += "Level=" + type;
		str += "&";
		str += "Message=" + logString;
		str += "&";
		str += "Stack_Trace=" + stackTrace;
		str += "&";
		str += "Device_Model=" + SystemInfo.deviceModel;
		str += "| Ver=" + Constant.LogVersion;

		new ClientErrorRqst (str, 0).send();
	}
}
