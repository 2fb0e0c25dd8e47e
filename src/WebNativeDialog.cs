/*
 * Static dialog calls that return fixed results. The string dialog returns defaultValue unchanged,
 * the overlay is never reported active or canceled, its value is empty, and setup and hide do
 * nothing.
 */
using UnityEngine;

public class WebNativeDialog
{
	public static string OpenNativeStringDialog (string title, string defaultValue)
	{
		return defaultValue;
	}
		
	public static void SetUpOverlayDialog (string title, float x, float y, float w, float h, float yOffsetMultiple)
	{
	}

	public static void HideOverlayDialog ()
	{
	}
		

	public static bool IsOverlayDialogActive ()
	{
		return false;
	}
		
	public static bool IsOverlayDialogCanceled ()
	{
		return false;
	}

	public static string GetOverlayDialogValue ()
	{
		return string.Empty;
	}
}
