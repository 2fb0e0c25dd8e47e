/*
 * Renders one level row of the passport track as a grid of reward cells, one per grade, fed from
 * PassportRewardItemVo.rewardList.
 */
using UnityEngine;

public class PassportRewardItem : BaseItemRender
{
	public DataGroup rewardGrid;

	private bool isInit;
	private PassportRewardItemVo passportRewardItemVo;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"rewardGrid"});
		// The grid starts with no list; each updateData call passes its row's list to flushData.
		rewardGrid.init(null, typeof(PassportRewardDetailItem));
	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		passportRewardItemVo = data as PassportRewardItemVo;
		if (passportRewardItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		rewardGrid.flushData(passportRewardItemVo.rewardList);
	}
}
