/*
 * Builds the mid-autumn event page. Awake binds labels and buttons and keys eight counter labels
 * by item ids 53–60, whose required amounts come from zhongQiuProxy.exchageNeedNumMap. show fills
 * the date range and two task progress counters from zhongQiuProxy.list, refreshes every counter
 * and starts the notice panel; zhongQiuProxy calls updateExchangeTxt again after task takes or
 * exchanges while the view is active. Buttons for items 53–56 open the exchange tip, while the
 * make button and the buttons for 57–60 check item costs and send event task requests 6003–6007.
 * hide destroys the view.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZhongQiuLayer : UIBaseView
{

	public GameObject btnClose;
	public GameObject Btn_exchangeAdd1;
	public GameObject Btn_exchangeAdd2;
	public GameObject Btn_exchangeAdd3;
	public GameObject Btn_exchangeAdd4;
	public GameObject Btn_exchangeAdd5;
	public GameObject Btn_exchangeAdd6;
	public GameObject Btn_exchangeAdd7;
	public GameObject Btn_exchangeAdd8;
	public GameObject Btn_makeMoonCake;
	public GameObject Img_exchange1Red;
	public GameObject Img_exchange2Red;

	public UILabel Txt_time;
	public UILabel Txt_rankNum;
	public UILabel Txt_matchNum;
	public UILabel Txt_exchange1;
	public UILabel Txt_exchange2;
	public UILabel Txt_exchange3;
	public UILabel Txt_exchange4;
	public UILabel Txt_exchange5;
	public UILabel Txt_exchange6;
	public UILabel Txt_exchange7;
	public UILabel Txt_exchange8;

	public ZhongQiuHornPanel zhongQiuHornPanel;

	public Dictionary<int,UILabel> exchangeTxtMap = new Dictionary<int, UILabel>();


	void Awake ()
	{
		Utils.addUIItemComponent (this, new string[]{ "zhongQiuHornPanel"},string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"btnClose",	"Txt_rankNum",	"Txt_matchNum",	"Txt_exchange1",	"Txt_exchange2",	"Txt_exchange3",	"Txt_exchange4",	"Txt_exchange5",	"Txt_exchange6",	"Txt_exchange7",	"Txt_exchange8",	"Btn_makeMoonCake"},string.Empty);
		Utils.setUiItemWithSameName (this, new string[]{ "Txt_time" }, "Img_timeBg");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd1" }, "Txt_exchange1");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd2" }, "Txt_exchange2");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd3" }, "Txt_exchange3");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd4" }, "Txt_exchange4");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd5" }, "Txt_exchange5");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd6" }, "Txt_exchange6");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd7" }, "Txt_exchange7");
		Utils.setUiItemWithSameName (this, new string[]{ "Btn_exchangeAdd8" }, "Txt_exchange8");
		Utils.setUiItemWithSameName (this, new string[]{ "Img_exchange1Red" }, "Btn_makeMoonCake");
		Utils.setUiItemWithSameName (this, new string[]{ "Img_exchange2Red" }, "Txt_exchange8/Btn_exchangeAdd8");

		// Close goes through zhongQiuProxy.hide rather than destroying the view here.
		UIEventListener.Get (btnClose).onClick = delegate (GameObject go) {
			Proxy.zhongQiuProxy.hide ();
		};

		// Keys are item ids, the same ids used for held counts and required amounts, so
		// updateExchangeTxt accepts only 0 or 53–60.
		exchangeTxtMap [53] = Txt_exchange1;
		exchangeTxtMap [54] = Txt_exchange2;
		exchangeTxtMap [55] = Txt_exchange3;
		exchangeTxtMap [56] = Txt_exchange4;
		exchangeTxtMap [57] = Txt_exchange5;
		exchangeTxtMap [58] = Txt_exchange6;
		exchangeTxtMap [59] = Txt_exchange7;
		exchangeTxtMap [60] = Txt_exchange8;

		// Items 53–56 only open the exchange tip for that item; none of these four sends a request
		// here.
		UIEventListener.Get (Btn_exchangeAdd1).onClick = delegate (GameObject go) {
			Proxy.exchangeTipProxy.show(53);
		};
		UIEventListener.Get (Btn_exchangeAdd2).onClick = delegate (GameObject go) {
			Proxy.exchangeTipProxy.show(54);
		};
		UIEventListener.Get (Btn_exchangeAdd3).onClick = delegate (GameObject go) {
			Proxy.exchangeTipProxy.show(55);
		};
		UIEventListener.Get (Btn_exchangeAdd4).onClick = delegate (GameObject go) {
			Proxy.exchangeTipProxy.show(56);
		};
		UIEventListener.Get (Btn_exchangeAdd5).onClick = delegate (GameObject go) {
			// Items 57–60 each redeem through their own task, 6004–6007, and only when
			// costItemEnough accepts the amount from exchageNeedNumMap.
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,57,Proxy.zhongQiuProxy.exchageNeedNumMap[57],true)){
				return;
			}
			new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN,6004,0).send();
		};
		UIEventListener.Get (Btn_exchangeAdd6).onClick = delegate (GameObject go) {
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,58,Proxy.zhongQiuProxy.exchageNeedNumMap[58],true)){
				return;
			}
			new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN,6005,0).send();
		};
		UIEventListener.Get (Btn_exchangeAdd7).onClick = delegate (GameObject go) {
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,59,Proxy.zhongQiuProxy.exchageNeedNumMap[59],true)){
				return;
			}
			new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN,6006,0).send();
		};
		UIEventListener.Get (Btn_exchangeAdd8).onClick = delegate (GameObject go) {
			// An owned skin 194 stops the request before any cost check, matching the label
			// updateExchangeTxt shows for item 60.
			if (Model.userVo.isSkinBuy(194)) {
				Proxy.textTipProxy.addText ("已领取!");
				return;
			}
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,60,Proxy.zhongQiuProxy.exchageNeedNumMap[60],true)){
				return;
			}
			new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN,6007,0).send();
		};
		UIEventListener.Get (Btn_makeMoonCake).onClick = delegate (GameObject go) {
			// Task 6003 needs all four items 53–56; checks run in order, and the first short item
			// ends the click.
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,53,Proxy.zhongQiuProxy.exchageNeedNumMap[53],true)){
				return;
			}
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,54,Proxy.zhongQiuProxy.exchageNeedNumMap[54],true)){
				return;
			}
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,55,Proxy.zhongQiuProxy.exchageNeedNumMap[55],true)){
				return;
			}
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM,56,Proxy.zhongQiuProxy.exchageNeedNumMap[56],true)){
				return;
			}
			new EventTaskTakeRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN,6003,0).send();
		};

	}
	public override void show(){
		base.show ();
		// A MID_AUTUMN entry must exist here; its beginTime and endTime are converted through
		// timeProxy.getDateTime.
		protocol.CommonFeatureTime time = Model.featureVo.getCommonFeatureTime (protocol.FEATURE_TIME_KEY.MID_AUTUMN);
		System.DateTime beginTime = Proxy.timeProxy.getDateTime(time.beginTime);
		System.DateTime endTime = Proxy.timeProxy.getDateTime(time.endTime);
		// Only the begin year is printed, and months and days are padded to two digits, so month 9
		// day 5 prints as 09.05.
		Txt_time.text = string.Format ("{0}.{1:00}.{2:00}-{3:00}.{4:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
		// Reads tasks 6001 and 6002 from zhongQiuProxy.list, which onEventDataInfo fills for
		// 6001–6007 before calling show, and prints conNum over the configured Limit.
		Txt_rankNum.text = string.Format("{0}/{1}",Proxy.zhongQiuProxy.list [6001].conNum,BaseData.EventTaskBaseMap[6001].Limit);
		Txt_matchNum.text = string.Format("{0}/{1}",Proxy.zhongQiuProxy.list [6002].conNum,BaseData.EventTaskBaseMap[6002].Limit);
		updateExchangeTxt (0);
		zhongQiuHornPanel.show ();
	}

	public void updateExchangeTxt(int id = 0){
		// 0 means refresh all: it recurses once per id from 53 to 60.
		if (id == 0) {
			for (int i = 53; i <= 60; i++) {
				updateExchangeTxt (i);
			}
		} else {
			// The map holds a Unity object, so this tests that the label still exists; an id
			// outside the map throws instead.
			if (exchangeTxtMap [id]) {
				// Text is the held amount over the required amount, for example 3/5.
				exchangeTxtMap [id].text = string.Format ("{0}/{1}", Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, id), Proxy.zhongQiuProxy.exchageNeedNumMap [id]);
				//红点处理
				if (id == 53 || id == 54 || id == 55 || id == 56) {
					//文字变色
					exchangeTxtMap [id].color = Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, id) < Proxy.zhongQiuProxy.exchageNeedNumMap [id]?Utils.hexToColor("ff368b"):Utils.rgbToColor(255,255,255);
					// Recomputed from all four items on each update of any one of them. It is
					// shown only when 53, 54, 55 and 56 all meet their required amounts, the same
					// test the make button runs.
					Img_exchange1Red.SetActive (false);
					if (Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 53) >= Proxy.zhongQiuProxy.exchageNeedNumMap [53] && Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 54) >= Proxy.zhongQiuProxy.exchageNeedNumMap [54] && Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 55) >= Proxy.zhongQiuProxy.exchageNeedNumMap [55] && Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 56) >= Proxy.zhongQiuProxy.exchageNeedNumMap [56]) {
						Img_exchange1Red.SetActive (true);
					}
				}

				UILabel exchangeLabel = null;
				UISprite exchangeBg = null;
				// Only ids 57–60 have Label and bg children to restyle; for 53–56 both stay null,
				// and the button styling below is skipped.
				switch(id){
				case 57:
					exchangeLabel = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "Label").GetComponent<UILabel> ();
					exchangeBg = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "bg").GetComponent<UISprite> ();
					break;
				case 58:
					exchangeLabel = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "Label").GetComponent<UILabel> ();
					exchangeBg = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "bg").GetComponent<UISprite> ();
					break;
				case 59:
					exchangeLabel = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "Label").GetComponent<UILabel> ();
					exchangeBg = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "bg").GetComponent<UISprite> ();
					break;
				case 60:
					exchangeLabel = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "Label").GetComponent<UILabel> ();
					exchangeBg = Utils.FindChild (exchangeTxtMap [id].gameObject.transform, "bg").GetComponent<UISprite> ();
					break;
				}
				bool isGetSkin = false;
				// Item 60 also depends on skin 194. Once the skin is owned, the dot stays off, the
				// text is replaced and isGetSkin forces the gray style even with enough items.
				if (id == 60) {
					isGetSkin = Model.userVo.isSkinBuy (194);
					Img_exchange2Red.SetActive (false);
					if (!isGetSkin) {
						if (Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, 60) >= Proxy.zhongQiuProxy.exchageNeedNumMap [60]) {
							Img_exchange2Red.SetActive (true);
						} 
					} else {
						exchangeTxtMap [60].text = "已领取";
					}
				}
				if (exchangeLabel != null && exchangeBg != null) {
					// Gray when the player holds too few of the item or the skin is already owned,
					// light otherwise.
					if (Model.userVo.getItemValue (protocol.ITEM_TYPE.ITEM, id) < Proxy.zhongQiuProxy.exchageNeedNumMap [id] || isGetSkin) {
						exchangeLabel.color = Utils.rgbToColor (48, 60, 135);
						exchangeBg.spriteName = "Btn_gray_ZhongQiuLayer";
					} else {
						exchangeLabel.color = Utils.rgbToColor (156, 39, 0);
						exchangeBg.spriteName = "Btn_light_ZhongQiuLayer";
					}
				}
			}
		}
	}

	/// <summary>
	/// Destroys the view without calling base.hide.
	/// </summary>
	public override void hide(){
		GameObject.Destroy (gameObject);
	}

}
