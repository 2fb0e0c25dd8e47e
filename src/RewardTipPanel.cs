/*
 * Reward popup that appears at once but reveals its grid after 0.3 seconds; a click anywhere on it
 * closes it. Awake attaches rewardGrid to rewardList, and each show restarts the delayed reveal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardTipPanel : MonoBehaviour
{
	public DataGroup rewardGrid;
	
	public List<RewardItemVo> rewardList = new List<RewardItemVo> ();

	void Awake ()
	{
		Utils.setUiItemWithSameName (this, new string[] {"rewardGrid"}, string.Empty);
		rewardGrid.init (rewardList, typeof(RewardItem));
		UIEventListener.Get (this.gameObject).onClick = onCLick;
	}

	void onCLick (GameObject go)
	{
		hide();
	}

	#region 逻辑

	public void show ()
	{
		// 包含两部分：1.父容器 2.子容器
		this.gameObject.SetActive (true);
		// The grid is hidden first so that it pops in after the delay instead of showing at once.
		rewardGrid.gameObject.SetActive (false);
		StopCoroutine (delayReward());
		StartCoroutine (delayReward());
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	IEnumerator delayReward ()
	{
		// The grid turns visible 0.3 seconds after show.
		yield return new WaitForSeconds (0.3f);
		rewardGrid.gameObject.SetActive (true);
		redrawRewardGrid();
	}

	#endregion

	#region Draw

	public void redraw ()
	{
		
	}

	void redrawRewardGrid ()
	{
	}

	#endregion
}
