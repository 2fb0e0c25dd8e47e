/*
 * Drives the Laba festival activity window. Awake binds widgets by name, maps item ids 93–100 to
 * their count labels, configures the embedded exchange panel and wires the buttons. show then
 * fills the activity dates, two task progress counters and the count labels, and starts the notice
 * bar. Button handlers either open tips or check item counts through Proxy.userProxy before
 * sending an EventTaskTakeRqst for a task id. updateExchangeTxt is the shared refresh routine, for
 * the whole set or for one item id, and it reads the same needed-amount map that the buttons check
 * against.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// hide destroys the object, so nothing set up in Awake outlives one closing of the window.
/// </summary>
public class LabaFestivalLayer : UIBaseView
{
    #region UI属性名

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

    public LimitActivityCommonNoticBarPanel labaHornPanel;
    public LimitActivityCommonExchangePanel labaFestivalExchangePanel;

    #endregion

    
    /// <summary>
    /// Keys are the item ids whose owned counts the labels show. updateExchangeTxt looks labels up
    /// here and skips any id that is not a key.
    /// </summary>
    public Dictionary<int, UILabel> exchangeTxtMap = new Dictionary<int, UILabel>();

    void Awake()
    {
        // Both sub-panels are added as components at runtime onto named children, so those child
        // names must exist under this object.
        labaHornPanel = Utils.FindChild(transform, "labaHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        labaFestivalExchangePanel = Utils.FindChild(transform, "labaFestivalExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        // The exchange panel is set up for item 100 and task 17007. Its needed amount comes from
        // the same map that updateExchangeTxt uses for Txt_exchange8, so the panel and that label
        // agree on the cost.
        labaFestivalExchangePanel.NeedPropItemId = 100;
        labaFestivalExchangePanel.ExchangeTaskId = 17007;
        labaFestivalExchangePanel.CurActivty = protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL;
        labaFestivalExchangePanel.ExchangeNum = 5;
        labaFestivalExchangePanel.NeedItemNum = Proxy.labaFestivalProxy.exchageNeedNumMap[100];

        // The second argument is a path-like name that differs per group. The add buttons are
        // looked up relative to their count labels, and the two indicator images relative to the
        // make button and to the eighth add button, so moving a node in the prefab means changing
        // the string here too.
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "Txt_rankNum", "Txt_matchNum", "Txt_exchange1", "Txt_exchange2", "Txt_exchange3", "Txt_exchange4", "Txt_exchange5", "Txt_exchange6", "Txt_exchange7", "Txt_exchange8", "Btn_makeMoonCake" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "Txt_time" }, "Img_timeBg");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd1" }, "Txt_exchange1");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd2" }, "Txt_exchange2");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd3" }, "Txt_exchange3");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd4" }, "Txt_exchange4");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd5" }, "Txt_exchange5");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd6" }, "Txt_exchange6");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd7" }, "Txt_exchange7");
        Utils.setUiItemWithSameName(this, new string[] { "Btn_exchangeAdd8" }, "Txt_exchange8");
        Utils.setUiItemWithSameName(this, new string[] { "Img_exchange1Red" }, "Btn_makeMoonCake");
        Utils.setUiItemWithSameName(this, new string[] { "Img_exchange2Red" }, "Txt_exchange8/Btn_exchangeAdd8");

        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            Proxy.labaFestivalProxy.hide();
        };

        // These ids must match the 93–100 loop in updateExchangeTxt and the 93–96 and 97–100
        // ranges it tests.
        exchangeTxtMap[93] = Txt_exchange1;
        exchangeTxtMap[94] = Txt_exchange2;
        exchangeTxtMap[95] = Txt_exchange3;
        exchangeTxtMap[96] = Txt_exchange4;
        exchangeTxtMap[97] = Txt_exchange5;
        exchangeTxtMap[98] = Txt_exchange6;
        exchangeTxtMap[99] = Txt_exchange7;
        exchangeTxtMap[100] = Txt_exchange8;

        // The first four add buttons only open the exchange tip for their item id; no request is
        // sent from these handlers.
        UIEventListener.Get(Btn_exchangeAdd1).onClick = (GameObject go) =>
        {
            Proxy.exchangeTipProxy.show(93);
        };

        UIEventListener.Get(Btn_exchangeAdd2).onClick = (GameObject go) =>
        {
            Proxy.exchangeTipProxy.show(94);
        };

        UIEventListener.Get(Btn_exchangeAdd3).onClick = (GameObject go) =>
        {
            Proxy.exchangeTipProxy.show(95);
        };

        UIEventListener.Get(Btn_exchangeAdd4).onClick = (GameObject go) =>
        {
            Proxy.exchangeTipProxy.show(96);
        };

        // Buttons 5–7 spend items 97–99 directly. The request for tasks 17004–17006 is sent only
        // if costItemEnough passes for that item's needed amount; otherwise the click ends here.
        UIEventListener.Get(Btn_exchangeAdd5).onClick = (GameObject go) =>
        {
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 97, Proxy.labaFestivalProxy.exchageNeedNumMap[97]))
            {
                return;
            }
            new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL, 17004).send();
        };

        UIEventListener.Get(Btn_exchangeAdd6).onClick = (GameObject go) =>
        {
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 98, Proxy.labaFestivalProxy.exchageNeedNumMap[98]))
            {
                return;
            }
            new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL, 17005).send();
        };

        UIEventListener.Get(Btn_exchangeAdd7).onClick = (GameObject go) =>
        {
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 99, Proxy.labaFestivalProxy.exchageNeedNumMap[99]))
            {
                return;
            }
            new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL, 17006).send();
        };

        // The eighth button sends nothing itself; it opens the exchange panel configured above for
        // item 100.
        UIEventListener.Get(Btn_exchangeAdd8).onClick = (GameObject go) =>
        {
            
            labaFestivalExchangePanel.show();
        };

        // All four items 93–96 must be held in their needed amounts before task 17003 is
        // requested. The checks stop at the first shortfall: with enough of 93 and 94 but too few
        // of 95, the handler returns at the third check and nothing is sent.
        UIEventListener.Get(Btn_makeMoonCake).onClick = (GameObject go) =>
        {
            
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 93, Proxy.labaFestivalProxy.exchageNeedNumMap[93]))
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 94, Proxy.labaFestivalProxy.exchageNeedNumMap[94]))
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 95, Proxy.labaFestivalProxy.exchageNeedNumMap[95]))
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 96, Proxy.labaFestivalProxy.exchageNeedNumMap[96]))
            {
                return;
            }
            new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL, 17003).send();
        };

        // The probability button has no field and is found once here. Its tip reuses the shared
        // description tip with the proxy's prepared lines and a fixed title.
        GameObject Btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;

        UIEventListener.Get(Btn_probability).onClick = (GameObject go) =>
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.labaFestivalProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
    }

    /// <summary>
    /// Depends on Awake having bound every label and panel used here. The feature time, the proxy
    /// list entries for tasks 17001 and 17002, and their base data must already be present.
    /// </summary>
    public override void show()
    {
        base.show();
        protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL);
        DateTime startDt = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        DateTime endDt = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
        // Only the start year is printed. Months and days are padded to two digits, and the end
        // shows month and day alone, so a range crossing a year end shows no second year.
        Txt_time.text = string.Format("{0}.{1:00}.{2:00}-{3:00}.{4:00}", startDt.Year, startDt.Month, startDt.Day, endDt.Month, endDt.Day);
        // Progress is conNum from the proxy list over the task's Limit from base data; conNum 3
        // with Limit 10 gives 3/10.
        Txt_rankNum.text = string.Format("{0}/{1}", Proxy.labaFestivalProxy.list[17001].conNum, BaseData.EventTaskBaseMap[17001].Limit);
		Txt_matchNum.text = string.Format("{0}/{1}", Proxy.labaFestivalProxy.list[17002].conNum, BaseData.EventTaskBaseMap[17002].Limit);
        updateExchangeTxt();
        labaHornPanel.ScollNeedTime = 9;
        labaHornPanel.show(protocol.FEATURE_TIME_KEY.LA_BA_FESTIVAL);
        // The exchange panel starts hidden on every show, and only the eighth add button opens it.
        labaFestivalExchangePanel.hide();
    }

    /// <summary>
    /// With the default id of 0, it refreshes ids 93–100 by calling itself once for each. Any other
    /// id refreshes just that label, and ids missing from the map are ignored.
    /// </summary>
    public void updateExchangeTxt(int id = 0)
    {
        if (id == 0)
        {
            for (int i = 93; i <= 100; i++)
            {
                updateExchangeTxt(i);
            }
        }
        else
        {
            if (exchangeTxtMap.ContainsKey(id))
            {
                // Each label reads owned/needed, so 2 owned against 5 needed shows 2/5.
                exchangeTxtMap[id].text = string.Format("{0}/{1}", Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, id), Proxy.labaFestivalProxy.exchageNeedNumMap[id]);


                if (id >= 93 && id <= 96)
                {
                    // For items 93–96, the label takes the shortage color when owned is below
                    // needed. The indicator is then recomputed from all four items, not just this
                    // one, so it shows only when all four meet their needed amounts, the same
                    // items the make button checks.
                    exchangeTxtMap[id].color = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, id) < Proxy.labaFestivalProxy.exchageNeedNumMap[id] ? Utils.hexToColor("ff368b") : Utils.rgbToColor(255, 255, 255);
                    Img_exchange1Red.SetActive(false);
                    if (
                        Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 93) >= Proxy.labaFestivalProxy.exchageNeedNumMap[93] &&
                        Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 94) >= Proxy.labaFestivalProxy.exchageNeedNumMap[94] &&
                        Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 95) >= Proxy.labaFestivalProxy.exchageNeedNumMap[95] &&
                        Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 96) >= Proxy.labaFestivalProxy.exchageNeedNumMap[96]
                        )
                    {
                        Img_exchange1Red.SetActive(true);
                    }
                }

                UILabel bgLabel = null;
                UISprite bgSpr = null;

                // Only ids 97–100 get their child Label and bg sprite looked up. For 93–96 both
                // stay null and the styling below is skipped.
                switch (id)
                {
                    case 97:
                        bgLabel = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "Label").GetComponent<UILabel>();
                        bgSpr = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "bg").GetComponent<UISprite>();
                        break;
                    case 98:
                        bgLabel = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "Label").GetComponent<UILabel>();
                        bgSpr = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "bg").GetComponent<UISprite>();
                        break;
                    case 99:
                        bgLabel = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "Label").GetComponent<UILabel>();
                        bgSpr = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "bg").GetComponent<UISprite>();
                        break;
                    case 100:
                        bgLabel = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "Label").GetComponent<UILabel>();
                        bgSpr = Utils.FindChild(exchangeTxtMap[id].gameObject.transform, "bg").GetComponent<UISprite>();
                        break;
                    default:
                        break;
                }

                // Item 100 toggles the second indicator by its own count and always gets the light
                // style. Ids 97–99 instead switch between gray and light by whether the owned
                // count reaches the needed amount.
                if (id == 100)
                {
                    Img_exchange2Red.SetActive(false);
                    if (
                        Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 100) >= Proxy.labaFestivalProxy.exchageNeedNumMap[100]
                        )
                    {
                        Img_exchange2Red.SetActive(true);
                    }

                    if(bgLabel != null && bgSpr != null)
                    {
                        bgLabel.color = Utils.rgbToColor(156, 39, 0);
                        bgSpr.spriteName = "Btn_light_LabaFestival";
                    }
                }
                else if (bgLabel != null && bgSpr != null)
                {
                    // Owned equal to needed counts as enough and takes the light style.
                    if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, id) < Proxy.labaFestivalProxy.exchageNeedNumMap[id])
                    {
                        bgLabel.color = Utils.rgbToColor(48, 60, 135);
                        bgSpr.spriteName = "Btn_gray_LabaFestival";
                    }
                    else
                    {
                        bgLabel.color = Utils.rgbToColor(156, 39, 0);
                        bgSpr.spriteName = "Btn_light_LabaFestival";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the view object instead of calling the base hide, so a later show needs a fresh
    /// instance, and Awake runs again on it.
    /// </summary>
    public override void hide()
    {
        Destroy(gameObject);
    }
}
