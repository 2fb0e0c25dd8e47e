/*
 * Renders one army shop cell: a reward icon plus either a buy button priced in vo.num, a bought
 * marker, or an owned marker for heroes already held. Clicking buy stores the shop id in
 * armyNewProxy.buyId before sending ArmyShopBuyRqst.
 */
using UnityEngine;
using protocol;

public class ArmyShopItem : BaseItemRender {
	private bool isInit = false;
	private ArmyShopItemVo vo;
	public GameObject itemBtn;
	public GameObject itemBuyedBtn;
	public UILabel btnLabel;
	public UISprite had;
	private RewardItem rewardItem;
	protected void init()
	{
		if (isInit)
			return;
		isInit = true;
		
		initItem ();
		UIEventListener.Get (itemBtn).onClick = onClick;
	}
	
	protected virtual void onClick (GameObject go)
	{
		Proxy.armyNewProxy.buyId = vo.id;
		new ArmyShopBuyRqst (vo.id).send ();
	}
	
	protected virtual void initItem()
	{
		Utils.setUiItemWithSameName (this, new string[] {
			"itemBtn",
			"itemBuyedBtn",
			"had"
		}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {
			"btnLabel"
		}, "itemBtn");
		rewardItem = Utils.FindChildByType<RewardItem>(transform,"rewardItem");
	}
	
	private void Awake()
	{
		init ();
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
		// init also runs here, because data may arrive before Awake.
		init ();
		vo = data as ArmyShopItemVo;
		if (vo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		btnLabel.text = vo.num;
		itemBtn.SetActive (!vo.isBuy);
		itemBuyedBtn.SetActive (vo.isBuy);
		had.gameObject.SetActive (false);
		
		if (vo.isHeroType) {
			// An owned hero hides both buy states and shows the owned marker instead.
			if (vo.armyHeroItemVo.currentState == HeroItemState.heroHad)
			{
				itemBtn.SetActive(false);
				itemBuyedBtn.SetActive(false);
				had.gameObject.SetActive(true);
			}
		}

		rewardItem.updateData (new RewardItemVo(vo.itemType,vo.itemId,vo.itemNum));
		
		// Gift entries hide all three controls; this runs last, so it overrides the states set
		// above.
		if (vo.isOther)
		{
			itemBtn.SetActive(false);
			itemBuyedBtn.SetActive(false);
			had.gameObject.SetActive(false);
		}
	}
}
