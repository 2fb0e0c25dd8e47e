/*
 * Shows one dial prize by handing its RewardItemVo to a child RewardItem, and hides the row when
 * the data is not a LuckWheelRewardItemVo.
 */
using UnityEngine;

public class LuckWheelRewardItem : BaseItemRender {
	public RewardItem rewardItem;
	/// <summary>
	/// init may run first from Awake or from updateData; the flag limits the lookup to one run.
	/// </summary>
	private bool isInit;

	private void init() {
		if (this.isInit) {
			return;
		}
		this.isInit = true;
		Utils.addUIItemComponent(this, new string[] { "rewardItem", });
	}
	// Awake is called when the script instance is being loaded.

	private void Awake() {
		init();
	}

	public override void updateData(object data) {
		base.updateData(data);
		init();
		LuckWheelRewardItemVo rewardItemVo = data as LuckWheelRewardItemVo;
		if (rewardItemVo == null) {
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		this.rewardItem.updateData(rewardItemVo.rewardItemVo);
	}
}
