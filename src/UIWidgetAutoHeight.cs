/*
 * Sets the widget height to perHeight times the number of active children of target. It runs on
 * enable or when UpdateHeight is called.
 */
using UnityEngine;


/// <summary>
/// Ugui. widget auto height.
/// 根据子节点自动调整widget高度
/// 效果可用在类似物品介绍的地方
/// </summary>
public class UIWidgetAutoHeight : MonoBehaviour {

	public Transform target;//高度数据来源
	public int perHeight;//每高度
	public int targetActiveChildCount;//子节点数
	UIWidget self;
	int height;

	void Awake()
	{
		self = GetComponent<UIWidget>();
	}

	void OnEnable()
	{
		UpdateHeight();
	}

	public void UpdateHeight()
	{
		if (self == null)
		{
			return;
		}

		// Without target, the count set in the inspector is used. Example: perHeight 40 with 3
		// active children gives 120.
		if (target == null)
		{
			height = perHeight * targetActiveChildCount;
			self.height = height;
			return;
		}

		int childCount = target.childCount;
		targetActiveChildCount = 0;
		for (int i = 0; i < childCount; i++)
		{
			if (target.GetChild(i).gameObject.activeSelf)
			{
				targetActiveChildCount++;
			}
		}

		height = perHeight * targetActiveChildCount;
		self.height = height;
	}
}
