/*
 * Hosts the passport screen: a tab bar that switches between the reward, task and shop panels, a
 * currency bar, the grade badge and the season end date. The selected tab lives in the proxy;
 * selectTab stores it, and redraw rebuilds the tab list and shows the matching panel. Message
 * listeners and the timing listener follow the object's enabled state. The view closes itself from
 * the back button or once the season end time has passed.
 */
using System.Collections.Generic;

public class NewPassportView:ModuleBaseView {

	public List<NewPassportTabItemVo> tabList = new List<NewPassportTabItemVo>();
	private List<protocol.CommonItem> showItems = new List<protocol.CommonItem>();

	public UnityEngine.GameObject btnBack;
	public DataGroup tabGrid;
	public UnityEngine.GameObject btnTip;
	public UnityEngine.GameObject Btn_bigAwardReview;
	public UILabel labEndTime;
	public UISprite rewardType;
	public UISprite rewardNameType;

	public NewPassportRewardPanel passportRewardPanel;
	public NewPassportTaskPanel passportTaskPanel;
	public NewPassportShopPanel passportShopPanel;
	public NewPassportBigAwaradReviewPanel passportbigAwardReviewLevelPanel;

	void Awake () {
		passportRewardPanel = Utils.FindChild (transform, "passportRewardPanel").gameObject.AddComponent<NewPassportRewardPanel>();
		passportbigAwardReviewLevelPanel = Utils.FindChild (transform, "passportbigAwardReviewLevelPanel").gameObject.AddComponent<NewPassportBigAwaradReviewPanel>();
		passportTaskPanel = Utils.FindChild (transform, "passportTaskPanel").gameObject.AddComponent<NewPassportTaskPanel>();
		passportShopPanel = Utils.FindChild (transform, "passportShopPanel").gameObject.AddComponent<NewPassportShopPanel>();

		Utils.setUiItemWithSameName(this,new string[]{"tabGrid"},"Panel_passportInfo/tab");
		Utils.setUiItemWithSameName(this,new string[]{"btnBack"});
		Utils.setUiItemWithSameName(this,new string[]{"btnTip","Btn_bigAwardReview","labEndTime","rewardType","rewardNameType"},"Panel_passportInfo");

		tabGrid.init(tabList,typeof(NewPassportTabItem));

		// These currencies are handed to the shared money bar on each show; only the ITEM entry
		// gets an item id.
		protocol.ITEM_TYPE[] itemTypesArray = new protocol.ITEM_TYPE[]{
			protocol.ITEM_TYPE.ITEM,
			protocol.ITEM_TYPE.DIAM,
			protocol.ITEM_TYPE.GOLD,
			protocol.ITEM_TYPE.COIN,
		};
		for(int i=0;i<itemTypesArray.Length;i++){
			protocol.CommonItem commItem = new protocol.CommonItem();
			commItem.ItemType = itemTypesArray[i];
			if(commItem.ItemType == protocol.ITEM_TYPE.ITEM ){
				commItem.ItemId = 38;
			}
			showItems.Add(commItem);
		}

		UIEventListener.Get(btnBack).onClick = delegate(UnityEngine.GameObject go) {
			Proxy.newPassportProxy.hide();
			// Closing hides through the proxy and then destroys the view object, whose OnDisable
			// drops its listeners.
			UnityEngine.Object.Destroy(this.gameObject);
		};

		UIEventListener.Get(btnTip).onClick = delegate(UnityEngine.GameObject go) {
			Proxy.introduceTipProxy.show(32);
		};
		UIEventListener.Get(Btn_bigAwardReview).onClick = delegate(UnityEngine.GameObject go) {
			passportbigAwardReviewLevelPanel.show();
		};

	}

	public override void show() {
		base.show();
		Proxy.userMoneyProxy.show (new UnityEngine.Vector3 (-120, 292, 0), showItems, 21);
		redraw ();
		passportbigAwardReviewLevelPanel.hide ();
		updatePassportInfo ();
	}

	public override void hide() {
		Proxy.newPassportProxy.endAllMsgListener();
		Proxy.userMoneyProxy.hide ();
		base.hide();
	}
	
	void OnEnable() {
		Proxy.newPassportProxy.startAllMsgListener();
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}
	
	void OnDisable() {
		Proxy.newPassportProxy.endAllMsgListener();
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	public void selectTab (PassportTabEnum passportTabEnum){
		
		// Reselecting the current tab does nothing. The proxy is updated before redraw because
		// each new tab data object reads selectedTab when it is built.
		if(Proxy.newPassportProxy.selectedTab == passportTabEnum){
			return;
		}
		Proxy.newPassportProxy.selectedTab = passportTabEnum;
		redraw ();
	}

	public void redraw() {
		redrawTabGrid ();
		redrawTabInfo ();
	}

	private void redrawTabGrid() {
		tabList.Clear();
		// Tab data is rebuilt on each redraw so every tab's selected flag reflects the new choice.
		foreach(System.Collections.Generic.KeyValuePair<PassportTabEnum, string> item in Proxy.newPassportProxy.tabNames ){
			tabList.Add(new NewPassportTabItemVo(item.Value,item.Key) );
		}
		tabGrid.flushData();
	}

	private void redrawTabInfo() {
		// All panels are hidden first, so only the selected one ends up visible; an unmatched tab
		// value leaves all three hidden.
		passportRewardPanel.hide ();
		passportTaskPanel.hide ();
		passportShopPanel.hide ();
		switch(Proxy.newPassportProxy.selectedTab){
			case PassportTabEnum.reward:
				passportRewardPanel.show ();
				break;
			case PassportTabEnum.task:
				passportTaskPanel.show ();
				break;
			case PassportTabEnum.shop:
				passportShopPanel.show ();
				break;
		}
	}



	public void updatePassportInfo(){
		int grade = 0;
		long endTime = 0L;
		protocol.PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
		if(passportInfoResponse !=null){
			grade =passportInfoResponse.grade;
			endTime = passportInfoResponse.endTime;
		}
		// Without passport info the grade badge falls back to grade 0 and the date is built from
		// an end time of 0. The label then keeps that text, since the term lookup below is
		// skipped.
		System.DateTime endDateTime = Proxy.timeProxy.getDateTime (endTime);
		rewardType.spriteName = Proxy.newPassportProxy.getRewardType (grade);
		rewardNameType.spriteName = Proxy.newPassportProxy.getRewardNameType (grade);
		// Month and day are zero-padded, so month 3 prints as 03.
		labEndTime.text = string.Format("结束时间：{0}-{1:00}-{2:00}", endDateTime.Year, endDateTime.Month, endDateTime.Day);
		if(passportInfoResponse == null){
			return;
		}
		foreach (System.Collections.Generic.KeyValuePair<int,PassportTimeBaseVo> item in BaseData.PassportTimeBaseMap) {
			// Only the first entry whose Id matches the term is checked. IsOn 0 blanks the end
			// date, and no match leaves it shown.
			if(item.Value.Id == passportInfoResponse.termId){
				if(item.Value.IsOn == 0){
					labEndTime.text = string.Empty;
				}
				break;
			}
		}
	}
	private void onTiming(GameEventArgs e) {
		protocol.PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
		if(passportInfoResponse!=null){
			long timeNow = Proxy.timeProxy.getTimestampNow ();

			// Runs on each Timing event; once the passport end time is reached, the view closes
			// the same way as the back button.
			if(timeNow >= passportInfoResponse.endTime){
				Proxy.newPassportProxy.hide();
				UnityEngine.Object.Destroy(this.gameObject);			
			}
		}
		
	}
}
