/*
 * Makes a click on an NGUI UIInput's label select that input. Awake takes the UIInput on the same
 * object and hooks its label, so the object must carry a UIInput that has a label. OnDisable does
 * nothing, and OverlayHtmlCoroutine only waits for the end of one frame.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class WebGLNativeInputField : MonoBehaviour
{

	private UIInput uiInput;
	private UILabel uiLabel;

	private List<UIWidget.Pivot> centerPivots = new List<UIWidget.Pivot> { UIWidget.Pivot.Left, UIWidget.Pivot.Center, UIWidget.Pivot.Right };

	private List<UIWidget.Pivot> bottomPivots = new List<UIWidget.Pivot> { UIWidget.Pivot.BottomLeft, UIWidget.Pivot.Bottom, UIWidget.Pivot.BottomRight };

	void Awake ()
	{
		uiInput = GetComponent<UIInput> ();
		uiLabel = uiInput.label;
		UIEventListener.Get (uiLabel.gameObject).onClick = OnClickInput;
	}


	void OnDisable ()
	{
		
	}

	void OnClickInput (GameObject go)
	{
		// Deselects any other focused input first so only one input holds selection, then sends
		// OnSelect true here. DontRequireReceiver skips the error when no handler exists.
		if (UIInput.selection != null && UIInput.selection != uiInput) {
			UIInput.selection.SendMessage ("OnSelect", (object)false, SendMessageOptions.DontRequireReceiver);
		}
		uiInput.SendMessage ("OnSelect", (object)true, SendMessageOptions.DontRequireReceiver);
	}

	IEnumerator OverlayHtmlCoroutine ()
	{
		yield return new WaitForEndOfFrame ();
	}
}
