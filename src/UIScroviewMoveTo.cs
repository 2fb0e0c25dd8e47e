/*
 * On enable, scrolls its panel to the offset postion along one axis.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScroviewMoveTo : MonoBehaviour
{
	UIPanel panel;
	public int postion;

	public bool isHorizontal = false;
	void Start()
	{
		panel = GetComponent<UIPanel>();
	}

	void OnEnable()
	{
		if (!panel) panel = GetComponent<UIPanel>();
		if (panel)
		{
			if (!isHorizontal)
			{
				// py, the position plus the clip offset, stays the same. Position -100 and offset
				// 100 give 0, so postion 300 yields offset 300 and position -300.
				float py = panel.transform.localPosition.y + panel.clipOffset.y;
				panel.clipOffset = new Vector2(0, postion);
				transform.localPosition = new Vector3(0, -1 * postion + py, 0);
			}
			else
			{
				float py = panel.transform.localPosition.x + panel.clipOffset.x;
				panel.clipOffset = new Vector2(postion, 0);
				transform.localPosition = new Vector3(-1 * postion + py, 0, 0);
			}
		}
	}
}
