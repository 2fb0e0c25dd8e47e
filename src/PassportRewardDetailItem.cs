/*
 * Renders one reward cell of the passport track for a given grade and level. It shows the claimed,
 * claimable, locked-grade and level-label states from a PassportRewardDetailItemVo. Clicking a
 * claimable cell sends a quick-get request, and while the cell is enabled it rebuilds its data
 * each time the PassportGetReward event fires.
 */
using UnityEngine;

public class PassportRewardDetailItem : BaseItemRender
{
	public GameObject geted;
	public GameObject gray;
	public GameObject canGet;
	public GameObject bgLight;
	public UILabel labLevel;
	public RewardItem rewardItem;

	/// <summary>
	/// Lets updateData bind the children even if it runs before Awake.
	/// </summary>
	private bool isInit;
	private PassportRewardDetailItemVo passportRewardDetailItemVo;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"rewardItem"});
		Utils.setUiItemWithSameName(this, new string[] { "labLevel", "canGet", "geted", "gray", "bgLight" });

		UIEventListener.Get(gameObject).onClick = onClickItem;
	}

	private void onClickItem(GameObject go)
	{
		if (!passportRewardDetailItemVo.canGet)
		{
			return;
		}
		// A cell can be claimable by level and still be gray because its grade isn't owned; clicks
		// on such cells are ignored.
		if (passportRewardDetailItemVo.gray)
		{
			return;
		}
		new PassportLvAwardQuickGetRqst(passportRewardDetailItemVo.level, passportRewardDetailItemVo.grade).send();
	}

	void Awake()
	{
		init();
	}

	void OnEnable()
	{
		// Registration follows the enable state, so a disabled cell doesn't react; OnDisable
		// removes the same handler.
		Model.eventManager.addEventListener(BaseEvent.PassportGetReward, onPassportGetReward);
	}

	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.PassportGetReward, onPassportGetReward);
	}

	private void onPassportGetReward(GameEventArgs e)
	{
		// A new data object with the same grade and level rereads the proxy's current state.
		updateData(new PassportRewardDetailItemVo(passportRewardDetailItemVo.grade, passportRewardDetailItemVo.level));
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		passportRewardDetailItemVo = data as PassportRewardDetailItemVo;
		if (passportRewardDetailItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		labLevel.text = passportRewardDetailItemVo.labLevel;
		labLevel.gameObject.SetActive(passportRewardDetailItemVo.showLevel);
		rewardItem.updateData(passportRewardDetailItemVo.rewardItemVo);
		canGet.SetActive(passportRewardDetailItemVo.canGet);
		bgLight.SetActive(passportRewardDetailItemVo.canGet);
		gray.SetActive(passportRewardDetailItemVo.gray);
		geted.SetActive(passportRewardDetailItemVo.geted);
	}
}
