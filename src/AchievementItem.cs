/*
 * Renders one achievement row in a DataGroup list. updateData fills the labels and icons from an
 * AchievementItemVo. It then uses the proxy's shared mType list to choose the single row shown for
 * each type. The claim button marks the entry as rewarded, stores its type in the proxy and sends
 * the claim request. The response then re-shows the view, which rebuilds every row.
 */
using System.Collections;
using UnityEngine;

public class AchievementItem : BaseItemRender
{
	public UISprite getSprite;//成就金币是否过期已领取

	public UISprite rewardSprite;


	public UISprite rewardBigSprite;


	public UILabel goldNumLabel;

	public UILabel titleLabel;

	public UILabel decLabel;

	public GameObject btnGet;//领取按钮
	public AchievementItemVo vo;
	bool isInit = false;

	protected virtual void init()
	{
		if (isInit) return;
		isInit = true;

		Utils.setUiItemWithSameName<AchievementItem>(this, new string[] {
			"getSprite",
			"rewardSprite", 
			"rewardBigSprite",
			"goldNumLabel",
			"titleLabel",
			"decLabel",
			"btnGet"
		});

		//给领取按钮注册回调
		UIEventListener.Get(btnGet).onClick = onAchievementReward;
	}

	/// <summary>
	/// Storing the type lets the next redraw make only rows of this type blink. Setting rewardState
	/// locally hides the claimed row on that redraw, without waiting for a new list.
	/// </summary>
	private void onAchievementReward(GameObject go)
	{
		//因为点击领取按钮后所有的itemrender刷新只能一次刷新一个红点显示，所以给它指定类型
		Proxy.achievementProxy.type = vo.type;

		Proxy.achievementProxy.commonAchievementList.Find(x => x.achievementId == vo.id).rewardState = true;

		new AchievementRewardRqst(vo.id).send();
	}

	/// <summary>
	/// Blinks the progress text red, then green, three times, 0.2 s per step (about 1.2 s in all),
	/// and ends on the green that updateData uses.
	/// </summary>
	IEnumerator load()
	{
		int i = 0;
		while (i<3)
		{
			decLabel.text = string.Format("{0}  [B51616FF]( {1}/{2} )[-]", vo.Dec, vo.currentGoalNum, vo.GoalNum);
			yield return new WaitForSeconds(0.2f);
			decLabel.text = string.Format("{0}  [00FFA2FF]( {1}/{2} )[-]", vo.Dec, vo.currentGoalNum, vo.GoalNum);
			yield return new WaitForSeconds(0.2f);
			i++;
		}
	}
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		vo = data as AchievementItemVo;
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		//扩展内容
		decLabel.text = string.Format("{0}  [00FFA2FF]( {1}/{2} )[-]", vo.Dec, vo.currentGoalNum, vo.GoalNum);
		goldNumLabel.text = vo.Num.ToString();
		titleLabel.text = vo.Name;
		rewardSprite.spriteName = string.Format("s_{0}", vo.Mtype);
		rewardBigSprite.spriteName = string.Format("s_{0}", vo.Mtype);

		//如果这个成就项获取了，else-这个成就项没有获取
		if(!vo.rewardState&&!Proxy.achievementProxy.mType.Contains(vo.type))
		{
			//判断某类型的成就项是否完成，or对每类型执行闪烁
			if (vo.currentGoalNum >= vo.GoalNum)
			{
				// Only the first unclaimed row of each type in list order gets here. The view
				// orders completed entries first, so a completed entry wins over an unfinished one
				// of the same type.
				btnGet.SetActive(true);
				getSprite.gameObject.SetActive(false);
				Proxy.achievementProxy.mType.Add(vo.type);
				vo.isGet = true;

				if (vo.type==Proxy.achievementProxy.type)
				{
					StartCoroutine(load());
				}
			}
			else if (vo.currentGoalNum < vo.GoalNum)
			{
				btnGet.SetActive(false);
				getSprite.spriteName = "unget";
				Proxy.achievementProxy.mType.Add(vo.type);
				vo.isGet = false;

				if (vo.type == Proxy.achievementProxy.type)
				{
					StartCoroutine(load());
				}
			}
		}
		else//item已经领取金币了 
		{
			// Hides rows that are already claimed, and rows whose type an earlier row took during
			// this refresh.
			gameObject.SetActive(false);
			vo.isGet = false;//每次刷新时initRed()，让isGet = false
		}
	}
}
