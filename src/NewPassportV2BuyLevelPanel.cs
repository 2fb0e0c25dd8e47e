/*
 * Lets the player buy several passport levels at once. currentLevel holds how many levels to buy,
 * not the target level; the buttons and the text input change it through onLevelChange, which
 * clamps it and redraws. Redraw first collects the level rows in range, summing their price and
 * merging their rewards. It then fills the reward grid, tip labels, input and cost from those
 * results, so redrawPassportLv must run before the other steps. Buying sends the count and closes
 * the panel.
 */
using System.Collections.Generic;
using protocol;

public class NewPassportV2BuyLevelPanel:UnityEngine.MonoBehaviour {
	public UILabel labTip;
	public UILabel tip;
	public UnityEngine.GameObject btnClose;
	public UnityEngine.GameObject btnBuy;
	public UnityEngine.GameObject btnMin;
	public UnityEngine.GameObject btnAdd;
	public BaseCostItem baseCostItem;
	/// <summary>
	/// Bound to rewardGrid in init, so it is refilled in place rather than replaced.
	/// </summary>
	public List<RewardItemVo> rewardList = new List<RewardItemVo>();
	
	public DataGroup rewardGrid;
	private List<CommonItem> commonItems = new List<CommonItem>();
	public UIInput inputInfo;
	
	private bool isInit = false;
	private int currentLevel = 0;
	private int price = 0;
	private void init() {
		if(isInit){
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this,new string[]{"baseCostItem"});
		Utils.setUiItemWithSameName(this,new string[]{"rewardGrid"},"rewardItems");

		Utils.setUiItemWithSameName(this,new string[]{"btnMin","inputInfo","btnAdd","tip"},"inputInfo");
		Utils.setUiItemWithSameName(this,new string[]{"labTip","btnBuy","btnClose"});

		rewardGrid.init(rewardList,typeof(RewardItem));
		EventDelegate.Add(inputInfo.onChange, onInputInfoChange);
		UIEventListener.Get(btnMin).onClick = delegate(UnityEngine.GameObject go) {
			onLevelChange(currentLevel-1);
		};
		UIEventListener.Get(btnAdd).onClick = delegate(UnityEngine.GameObject go) {
			onLevelChange(currentLevel+1);
		};
		UIEventListener.Get(btnBuy).onClick = delegate(UnityEngine.GameObject go) {
			new PassportBuyLevelRqst(currentLevel).send();
			hide();
		};
		UIEventListener.Get(btnClose).onClick = delegate(UnityEngine.GameObject go) {
			hide();
		};
	}

	private void onInputInfoChange(){
		string onInputInfoChangeString = inputInfo.value;
		if(string.IsNullOrEmpty(onInputInfoChangeString)){
			return;
		}
		// Empty input is ignored; int.Parse throws on non-numeric text.
		int level = int.Parse(onInputInfoChangeString);
		onLevelChange(level);
	}

	private void onLevelChange(int level){
		PassportInfoResponse passportInfoResponse = Proxy.newPassportV2Proxy.passportInfoResponse;
		if(passportInfoResponse != null){
			// Clamps the count to 1..(max level - current lv): with max 50 and lv 48, a request of
			// 5 becomes 2 and a request of 0 becomes 1. Without passport info currentLevel stays
			// unchanged, but the panel still redraws.
			currentLevel = System.Math.Max(1,System.Math.Min(Proxy.newPassportV2Proxy.getMaxLevel()-passportInfoResponse.lv,level));
		}
		redraw ();
	}
	
	public void show() {
		init();
		gameObject.SetActive(true);
		// The default count reaches the next special level: at lv 7 with the next special level at
		// 10 it buys 3. Passport info must be present here.
		currentLevel = Proxy.newPassportV2Proxy.getNextSpecialLevel(Proxy.newPassportV2Proxy.passportInfoResponse.lv)-Proxy.newPassportV2Proxy.passportInfoResponse.lv;
		redraw ();
	}
	
	public void hide() {
		gameObject.SetActive(false);
	}
	
	public void redraw() {
		redrawPassportLv();
		redrawRewardGrid ();
		redrawTip ();
		redrawInputInfo ();
		redrawCost ();
	}

	private void redrawPassportLv() {
		List<PassportLvBaseVo> passportLvBaseList = new List<PassportLvBaseVo>();
		PassportInfoResponse passportInfoResponse = Proxy.newPassportV2Proxy.passportInfoResponse;
		if(passportInfoResponse!=null){
			foreach (PassportLvBaseVo item in BaseData.PassportLvBaseMap.Values) {
				// A row is kept only if it matches the season parity, does not exceed the player's
				// grade, and lies in (lv, lv+currentLevel]; lv 5 with a count of 3 keeps levels 6
				// to 8.
				if(item.ChangeSeason!=(passportInfoResponse.termId+1)%2){
					continue;
				}
				if(item.Grade>passportInfoResponse.grade){
					continue;
				}
				if(item.Lv<= passportInfoResponse.lv){
					continue;
				}
				if(item.Lv> passportInfoResponse.lv+currentLevel){
					continue;
				}
				passportLvBaseList.Add(item);
			}
		}

		commonItems.Clear ();
		price = 0;
		foreach (PassportLvBaseVo item in passportLvBaseList) {

		// Only grade-0 rows add to the price; paid-grade rows contribute rewards but no cost.
		if(item.Grade == 0){
				price += item.Price;
			}

			if(item.ItemType != 0){
				// Rewards with the same type and id merge into one entry with summed counts, so
				// the tip's count is distinct entries, not total quantity.
				CommonItem CommonItem = commonItems.Find(delegate(CommonItem a) {
					return (int)a.ItemType == item.ItemType && a.ItemId == item.ItemId;
				});
				if(CommonItem == null){
					CommonItem = new CommonItem();
					CommonItem.ItemType = (ITEM_TYPE)item.ItemType;
					CommonItem.ItemId = item.ItemId;
					CommonItem.ItemNum = item.ItemNum;
					commonItems.Add(CommonItem);
				}else{
					CommonItem.ItemNum += item.ItemNum;
				}
			}

			if(item.ItemType1 != 0){
				CommonItem CommonItem1 = commonItems.Find(delegate(CommonItem a) {
					return (int)a.ItemType == item.ItemType1 && a.ItemId == item.ItemId1;
				});
				if(CommonItem1 == null){
					CommonItem1 = new CommonItem();
					CommonItem1.ItemType = (ITEM_TYPE)item.ItemType1;
					CommonItem1.ItemId = item.ItemId1;
					CommonItem1.ItemNum = item.ItemNum1;
					commonItems.Add(CommonItem1);
				}else{
					CommonItem1.ItemNum += item.ItemNum1;
				}
			}
		}
	}
	
	private void redrawRewardGrid() {
		rewardList.Clear();
		foreach (CommonItem item in commonItems) {
			rewardList.Add(new RewardItemVo(item));
		}
		rewardGrid.flushData();
	}

	private void redrawTip(){
		PassportInfoResponse passportInfoResponse = Proxy.newPassportV2Proxy.passportInfoResponse;
		if(passportInfoResponse!=null){
			labTip.text = string.Format("升至[0cff00]{0}[-]级，解锁以下[0cff00]{1}[-]件奖励：",passportInfoResponse.lv+currentLevel,commonItems.Count);
			tip.text = string.Format("购买{0}级,升到{1}级",currentLevel,passportInfoResponse.lv+currentLevel);
		}
	}

	private void redrawInputInfo(){
		inputInfo.value = currentLevel.ToString ();
	}

	private void redrawCost(){
		baseCostItem.updateData(new BaseCostItemVo(protocol.ITEM_TYPE.DIAM,price));
	}
}
