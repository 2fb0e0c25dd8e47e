/*
 * Once UpdateSize sets the flag, the next Update resizes the widget to the widget bounds of
 * target, at least as wide as mixWidthTarget.
 */
using UnityEngine;

public class UIWidgetAutoSize : MonoBehaviour {
	public Transform target;

	public Transform mixWidthTarget;

	bool needFlush;


	void UpdateSize()
	{
		needFlush = true;
		if (target == null)
		{
			target = transform;
		}
	}

	void Update()
	{
		if (!needFlush)
		{
			return;
		}

		needFlush = false;
		// Shrinking to 2x2 first keeps the old size out of the bounds when target is this object.
		GetComponent<UIWidget>().width = 2;
		GetComponent<UIWidget>().height = 2;

		Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(target).size;

		if (mixWidthTarget!=null)
		{
			Vector3 size_target = NGUIMath.CalculateRelativeWidgetBounds(mixWidthTarget).size;
			if (size.x < size_target.x)
			{
				size.x = size_target.x;
			}

		}
		
		GetComponent<UIWidget>().width = (int)size.x;
		GetComponent<UIWidget>().height = (int)size.y;

	}
}
