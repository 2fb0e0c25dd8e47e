/*
 * Renders one reward slot from a RewardItemVo: a medal view, a generic reward view and a frame
 * sprite with a name label, each filled from the matching part of the value object. Child lookups
 * run once in init, which updateData calls on every refresh.
 */
using UnityEngine;
using protocol;

public class RewardItem : BaseItemRender
{
	public BaseRewardItem baseRewardItem;
	public BaseMedalItem baseMedalItem;
	public UISprite bgIcon;
	private UILabel labName;

	private bool isInit;
	public RewardItem ()
	{
	}

	protected void init ()
	{
		if (isInit) {
			return;
		}
		this.isInit = true;
		Utils.addUIItemComponent (this, new string[] {
			"baseMedalItem",
			"baseRewardItem"
		}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {
			"bgIcon"
		}, string.Empty);
		// labName sits under bgIcon, so it is only looked up when the frame sprite exists.
		if (bgIcon)
			this.labName = Utils.FindChildByType<UILabel> (this.bgIcon.transform, "labName");
	}


	public override void updateData (object data)
	{
		base.updateData (data);

		init ();
		RewardItemVo rewardItemVo = data as RewardItemVo;
		if (rewardItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		baseMedalItem.updateData (rewardItemVo.baseMedalItemVo);
		baseRewardItem.updateData (rewardItemVo.baseRewardItemVo);
		///头像框
		if (bgIcon != null) {
			bgIcon.spriteName = rewardItemVo.bgIcon;
			if(labName) labName.text=rewardItemVo.headNameStr;
		}
	}


}
