/*
 * Recycles a fixed set of DataGroup renders to show a longer vertical list. minIndex and maxIndex
 * are the data indices at the two ends, and data index i lives in view slot i % count. Each frame
 * Update checks the end views against the panel and moves one view a whole page, loading new data
 * into it. reset returns everything to the first page.
 */
using System.Collections;
using UnityEngine;

public class UILoopGroupV : MonoBehaviour
{
	DataGroup dg;

	int count;

	public UIScrollView scrollView;

	public GameObject bottomItem;

	public GameObject topItem;

	float startY;

	float pageSize;

	int minIndex;
	int maxIndex;

	float rectY;

	float startBottomY;

	float startTopY;

	public void movePrev(int value)
	{
		for (int i = 0; i < value; i++)
		{
			moveDown();
		}

		Vector3 v = Vector3.zero;

		v.y += pageSize / count * value;

		scrollView.MoveRelative(v);
	}

	IEnumerator Start()
	{
		if (bottomItem != null)
			startBottomY = bottomItem.transform.localPosition.y;

		if (topItem != null)
			startTopY = topItem.transform.localPosition.y;

		rectY = scrollView.panel.GetViewSize().y;

		startY = scrollView.transform.localPosition.y;

		// Views are read only after the frame ends, and Update does nothing until dg is set.
		yield return new WaitForEndOfFrame();

		dg = GetComponent<DataGroup>();

		count = dg.views.Length;

		maxIndex = dg.views.Length - 1;

		pageSize = dg.GetComponent<UIGrid>().cellHeight * dg.views.Length;

		updateItemsPos();
	}

	void updateItemsPos()
	{
		if (bottomItem != null)
		{
			Vector3 v_bottom = bottomItem.transform.localPosition;

			v_bottom.y = dg.views[maxIndex % count].transform.localPosition.y + startBottomY;

			bottomItem.transform.localPosition = v_bottom;
		}

		if (topItem != null)
		{
			Vector3 v_top = topItem.transform.localPosition;

			v_top.y = dg.views[minIndex % count].transform.localPosition.y + startTopY;

			topItem.transform.localPosition = v_top;

		}
	}

	/// <summary>
	/// Example: 5 views of height 100 give a pageSize of 500. With minIndex 0, view 0 drops from y
	/// 0 to -500 and takes data[5], leaving minIndex 1 and maxIndex 5. It stops when no data index
	/// minIndex + count exists.
	/// </summary>
	void moveDown()
	{
		if (dg.array.Count <= minIndex + count)
		{
			return;
		}

		Vector3 v = dg.views[minIndex % count].transform.localPosition;

		v.y -= pageSize;

		dg.views[minIndex % count].transform.localPosition = v;

		dg.views[minIndex % count].updateData(dg.array[minIndex + count]);

		maxIndex = minIndex + count;

		minIndex++;

		updateItemsPos();

		Debug.LogError("jump");
	}

	void moveUp()
	{
		if (maxIndex - count < 0)
		{
			return;
		}

		Vector3 v = dg.views[maxIndex % count].transform.localPosition;

		v.y += pageSize;

		dg.views[maxIndex % count].transform.localPosition = v;

		dg.views[maxIndex % count].updateData(dg.array[maxIndex - count]);

		minIndex = maxIndex - count;

		maxIndex--;

		updateItemsPos();

		Debug.LogError("jump2");
	}

	void Update()
	{
		if (reseting)
		{
			return;
		}

		if (dg == null)
		{
			return;
		}

		// Both positions are measured from where the scroll view started. The maxIndex view rising
		// above -rectY triggers moveDown, and the minIndex view falling below 0 triggers moveUp.
		float topPos = dg.views[maxIndex % count].transform.localPosition.y + scrollView.transform.localPosition.y - startY;

		float bottomPos = dg.views[minIndex % count].transform.localPosition.y + scrollView.transform.localPosition.y - startY;

		if (topPos > -rectY)
		{
			moveDown();
		}

		if (bottomPos < 0)
		{
			moveUp();
		}
	}

	public void reset()
	{
		StartCoroutine(resetReal());
	}

	bool reseting;

	IEnumerator resetReal()
	{
		reseting = true;

		dg.GetComponent<UIGrid>().repositionNow = true;

		yield return new WaitForEndOfFrame();

		minIndex = 0;

		maxIndex = count - 1;

		dg.flushData();

		scrollView.panel.clipOffset = Vector2.zero;

		Vector3 v = scrollView.transform.localPosition;

		v.y = startY;

		scrollView.transform.localPosition = v;

		reseting = false;

		updateItemsPos();
	}
}
