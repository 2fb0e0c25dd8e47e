/*
 * Scales panel children by a curve of their horizontal place in the clip region.
 */
using UnityEngine;

public class SizeByPosPanel : MonoBehaviour {

	public AnimationCurve curve;

	public UIPanel p;

	void Start()
	{
		p = GetComponent<UIPanel>();
	}

	void Update()
	{
		Debug.Log("ff");
		Debug.Log(p.transform.localPosition.x);
		Debug.Log(p.clipOffset.x);
		Debug.Log(p.clipSoftness.x);
		
		Debug.Log(p.finalClipRegion.x);
	}

	public void updateSize(Transform t)
	{
		// pos is 0 at the region's left edge. With width 400 and offset 0, x -200 gives curve(0)
		// and x 0 gives curve(0.5).
		float pos = t.localPosition.x + p.baseClipRegion.z / 2 - p.clipOffset.x;
		t.localScale = Vector3.one * curve.Evaluate(pos / p.baseClipRegion.z);
		
	}
}
