/*
 * Two-button pager: clicks on preview and next call delegates that the owning panel assigns, and
 * the owner writes the page text through setNumberLabel.
 */
using UnityEngine;

public class SwitchComponent : MonoBehaviour 
{
	public GameObject preview;
	public GameObject next;
	public UILabel numberLabel;
	public nextChange NextChange;
	public previewChange PreviewChange;
	private bool isInit;
	public delegate void nextChange ();
	public delegate void previewChange ();
	void init () {
		if(isInit)
			return;
		isInit = true;

		// The label is searched for under the child named "number".
		Utils.setUiItemWithSameName(this, new string[] {"numberLabel"}, "number");
		Utils.setUiItemWithSameName(this, new string[] {"preview", "next"}, string.Empty);
		UIEventListener.Get(preview).onClick = onPreview;
		UIEventListener.Get(next).onClick = onNext;
	}	

	void Awake() {
		init();
	}
	void onNext (GameObject go) {
		// Both delegates must be assigned before the first click.
		NextChange();
	}
	void onPreview (GameObject go) {
		PreviewChange();
	}
	public void setNumberLabel (string name) {
		numberLabel.text = name;
	}
}
