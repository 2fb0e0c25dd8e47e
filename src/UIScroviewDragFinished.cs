/*
 * When a drag ends on a list of no more than seeCount entries, it springs the scroll view back to
 * originPos after 0.05 s. restrictWithinPanel is off for 0.5 s while the spring runs.
 */
using System.Collections;
using UnityEngine;

public class UIScroviewDragFinished : MonoBehaviour
{
	UIScrollView scrollView;
	SpringPanel _sp;
	DataGroup dataGroup;

	public int seeCount = 4;
	public Vector3 originPos = Vector3.zero;

	void Start()
	{
		scrollView = GetComponent<UIScrollView>();
		scrollView.onDragFinished += onResetPostion;
	}

	void OnEnable()
	{
		if (_sp == null)
		{
			_sp = GetComponent<SpringPanel>();
		}

		if (dataGroup == null)
		{
			dataGroup = GetComponentInChildren<DataGroup>();
		}
	}

	void onResetPostion()
	{
		if (dataGroup.array.Count <= seeCount)
		{
			StartCoroutine(resetLater());
		}
	}

	IEnumerator resetLater()
	{
		yield return new WaitForSeconds(0.05f);
		scrollView.restrictWithinPanel = false;
		// Reuses the SpringPanel found in OnEnable, or otherwise keeps the one Begin creates.
		if (_sp == null)
		{
			_sp = SpringPanel.Begin(scrollView.gameObject, originPos, 8f);
		}
		else
		{
			_sp.strength = 8f;
			_sp.enabled = true;
			_sp.target = originPos;
		}

		yield return new WaitForSeconds(0.5f);
		scrollView.restrictWithinPanel = true;
	}
}
