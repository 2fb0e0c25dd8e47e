/*
 * Drives the limited-time box panel: a left list of offers (LimitTimeBoxItem) and a right pane
 * with the selected offer's text, image, prices, rewards and countdown. show sorts the server list
 * by boxId and selects the first entry. curSelectId is the shared state: items read it for
 * highlighting and write it on click, and a LimitTimeBoxIndex event then refreshes the panel.
 * While enabled, Timing events count entries down and drop expired ones, and a LimitBoxBuy message
 * drops the selected entry. Both paths reselect the first entry if the selection vanished, and
 * hide the panel when the list empties.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System;

public class LimitTimeBoxItem : BaseItemRender
{
    public UISprite bg;
    public UILabel Label;
    public GameObject red;

    /// <summary>
    /// The server entry this button shows; onClick compares its id with the panel's curSelectId.
    /// </summary>
    public commonLimitBox vo;
    private bool isInit = false;
    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this,new string[]
        {
            "bg",
            "Label",
            "red",
        });

        UIEventListener.Get(gameObject).onClick = onClick;
    }

    /// <summary>
    /// Only a change of selection writes curSelectId and broadcasts LimitTimeBoxIndex; clicking the
    /// selected entry does nothing.
    /// </summary>
    void onClick(GameObject go)
    {
        if(Proxy.indexSceneProxy.view.indexSceneLimitTimeBoxPanel.curSelectId!=vo.id)
        {
            Proxy.indexSceneProxy.view.indexSceneLimitTimeBoxPanel.curSelectId = vo.id;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LimitTimeBoxIndex));
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        vo = data as commonLimitBox;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        // Config is looked up by boxId, while selection is tracked by the entry's id.
        LimitedOfferBoxBaseVo configVo = BaseData.LimitedOfferBoxBaseMap[vo.boxId];
        if (configVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        string labStr = configVo.Name;
        // For hero crystal boxes the config Name is a format string filled with the name of the
        // hero whose id is vo.extra.
        if (configVo.Type == (int)LIMITED_OFFER_BOX_TYPE.HERO_CRYSTAL_BOX)
        {
            labStr = string.Format(labStr, BaseData.HeroBaseMap[vo.extra].Name);
        }
        Label.text = labStr;

        // Selected and unselected entries get different label colours and background sprites
        // (btnLight versus btnDark).
        Label.color = vo.id== Proxy.indexSceneProxy.view.indexSceneLimitTimeBoxPanel.curSelectId?Utils.hexToColor("ab6900"): Utils.hexToColor("0053b1");
        bg.spriteName = vo.id == Proxy.indexSceneProxy.view.indexSceneLimitTimeBoxPanel.curSelectId ? "btnLight" : "btnDark"; ;

        // The red dot depends on one notice key, not on this entry, so every item shows the same
        // state.
        red.SetActive(Model.redTipVo.isNotice(protocol.NOTICE_KEY.LIMIT_BOX_NEW_USER));

        gameObject.SetActive(true);
    }
}

public class IndexSceneLimitTimeBoxPanel : MonoBehaviour
{
    private bool isInit = false;
    public UILabel priceTxt;
    public UILabel endTimeTxt;
    public UILabel boxInfoTxt;
    public UILabel orginPriceTxt;
    public GameObject closeBtn;
    public GameObject buyBtn;
    public GameObject orgin;
    public GameObject btnGet;
    public UISprite boxImg;
    public DataGroup infoGrid;
    public DataGroup rewardGrid;
    /// <summary>
    /// The price label, info grid and original-price label are found under nested child paths; the
    /// buy and get buttons share the same buy handler.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "buyBtn",
            "closeBtn",
            "endTimeTxt",
            "boxInfoTxt",
            "boxImg",
            "orgin",
            "btnGet",
            "rewardGrid"
        });

        Utils.setUiItemWithSameName(this, new string[]
        {
            "priceTxt",
        },"buyBtn/btnBuyBgImg");

        Utils.setUiItemWithSameName(this, new string[]
        {
            "infoGrid",
        }, "info/infoItems");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "infoItems",
        }, "info");

        Utils.setUiItemWithSameName(this, new string[]
        {
            "orginPriceTxt",
        }, "orgin");

        // The reward grid stays bound to rewardList, which updateRightPanel clears and refills in
        // place.
        rewardGrid.init(rewardList, typeof(RewardItem));
        UIEventListener.Get(buyBtn).onClick = onClickBuy;
        UIEventListener.Get(btnGet).onClick = onClickBuy;
        UIEventListener.Get(closeBtn).onClick = onClickClose;
        infoGrid.init(infoList, typeof(LimitTimeBoxItem));
    }

    /// <summary>
    /// Resolves the selected entry in infoList and sends its id with the config type; with no match
    /// or no config it sends nothing.
    /// </summary>
    private void onClickBuy(GameObject go)
    {
        commonLimitBox vo=null;
        foreach(commonLimitBox thevo in infoList)
        {
            if(thevo.id==curSelectId)
            {
                vo = thevo;
                break;
            }
        }
        if(vo==null)
        {
            return;
        }
        LimitedOfferBoxBaseVo configVo = BaseData.LimitedOfferBoxBaseMap[vo.boxId];
        if (configVo == null)
        {
            return;
        }

        (new LimitBoxBuyRqst(vo.id, configVo.Type)).send();
    }
    private void onClickClose(GameObject go)
    {
        hide();
    }
    public List<commonLimitBox> infoList = new List<commonLimitBox>();//总数据
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();//奖励数据
    public int curSelectId;//当前选中的.匹配ID
    public UIScrollView infoItems;

    /// <summary>
    /// An empty list returns before init or activation, so the panel stays as it was.
    /// </summary>
    public void show(LimitBoxInfoResponse data)
    {
        if (data.list.Count <= 0)
        {
            return;
        }

        init();
        gameObject.SetActive(true);

        //获取跳转界面所传数据
        infoList = data.list;
        // Sorts the server's list object in place by boxId; the first entry, the lowest boxId,
        // becomes the selection.
        infoList.Sort(delegate (commonLimitBox a, commonLimitBox b)
        {
            return a.boxId.CompareTo(b.boxId);
        });
        curSelectId = infoList[0].id;

        //显示数据
        createLeftBtnList();
        updateRightPanel(curSelectId);

    }
    public void hide()
    {
        // When no offers remain, the index scene's limited-box button is also hidden, so the entry
        // point disappears with the last offer.
        if (infoList.Count == 0)
        {
            Proxy.indexSceneProxy.view.btnLimitTimeBox.gameObject.SetActive(false);
        }

        gameObject.SetActive(false);
    }
    /// <summary>
    /// 左侧按钮
    /// </summary>
    private void createLeftBtnList()
    {
        // Passes infoList explicitly because show replaces the list object that infoGrid.init
        // received.
        infoGrid.flushData(infoList);
        infoItems.ResetPosition();
    }

    /// <summary>
    /// 右侧界面
    /// </summary>
    /// <param name="id">固定参数.限时礼包置换ID.主键</param>
    private void updateRightPanel(int id)
    {
        commonLimitBox vo = null;
        foreach (commonLimitBox thevo in infoList)
        {
            if (thevo.id == id)
            {
                vo = thevo;
                break;
            }
        }
        if (vo == null)
        {
            return;
        }
        var configVo = BaseData.LimitedOfferBoxBaseMap[vo.boxId];//礼包基础数据表
        if (configVo == null)
        {
            return;
        }

        updateRightCountdown(id);

        string newIntro = configVo.Intro;

        if (configVo.Type == (int)LIMITED_OFFER_BOX_TYPE.HERO_CRYSTAL_BOX)
        {
            // The intro format takes the hero name twice, both filled from vo.extra.
            newIntro = string.Format(newIntro, BaseData.HeroBaseMap[vo.extra].Name, BaseData.HeroBaseMap[vo.extra].Name);
        }

        boxInfoTxt.text = newIntro;
        // The image name is "box" plus the config type, except finished boxes use box1; for
        // example, type 3 gives "box3".
        boxImg.spriteName = string.Format("box{0}", configVo.Type == (int)LIMITED_OFFER_BOX_TYPE.ALREADY_FINISHED_BOX ? 1 : configVo.Type);
        orginPriceTxt.text = configVo.PrimePrice.ToString();
        priceTxt.text = configVo.DisPrice.ToString();

        // A finished box swaps the buy button and original price for the get button.
        bool hasBought = configVo.Type == (int)LIMITED_OFFER_BOX_TYPE.ALREADY_FINISHED_BOX;
        buyBtn.SetActive(!hasBought);
        orgin.SetActive(!hasBought);
        btnGet.SetActive(hasBought);


        rewardList.Clear();
        // Hero crystal boxes reward that hero's crystals (HeroCrystal count) plus item 19
        // (NanoCore count); other types list every row of the gift GiftId.
        if (configVo.Type == (int)LIMITED_OFFER_BOX_TYPE.HERO_CRYSTAL_BOX)
        {
            rewardList.Add(new RewardItemVo(ITEM_TYPE.HERO_CRYSTAL, vo.extra, configVo.HeroCrystal));
            rewardList.Add(new RewardItemVo(ITEM_TYPE.ITEM, 19, configVo.NanoCore));
        }
        else
        {
            var giftVos = BaseData.GiftBaseMap[configVo.GiftId];
            foreach (var item in giftVos)
            {
                rewardList.Add(new RewardItemVo(item.ItemType, item.ItemId, item.ItemNum));
            }
        }
        rewardGrid.flushData();
    }
    /// <summary>
    /// 结束时间
    /// </summary>
    private void updateRightCountdown(int id)
    {
        commonLimitBox vo = null;
        foreach (commonLimitBox thevo in infoList)
        {
            if (thevo.id == id)
            {
                vo = thevo;
                break;
            }
        }
        if (vo == null)
        {
            return;
        }
        // Countdown is seconds; days are folded into the hours field, so 90061 seconds (1 day, 1
        // h, 1 m, 1 s) shows 25:01:01.
        TimeSpan timeSpan = TimeSpan.FromSeconds((double)vo.Countdown);
        endTimeTxt.text = string.Format("获得结束时间:{0:00}:{1:00}:{2:00}", timeSpan.Days * 24 + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
    }



    /// <summary>
    /// 监听
    /// </summary>
    private void OnEnable()
    {
        // Listeners follow the enabled state, so a hidden panel neither ticks its countdowns nor
        // reacts to purchases.
        Model.eventManager.addEventListener(BaseEvent.LimitTimeBoxIndex, onLimitTimeBoxIndex);
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
        MsgManager.Instance.addEventListener(MSG.LimitBoxBuy, onLimitBoxBuy);
    }
    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.LimitTimeBoxIndex, onLimitTimeBoxIndex);
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
        MsgManager.Instance.removeEventListener(MSG.LimitBoxBuy, onLimitBoxBuy);
    }

    private void onLimitTimeBoxIndex(GameEventArgs e)
    {
        infoGrid.flushData();
        updateRightPanel(curSelectId);
    }

    private void onTiming(GameEventArgs e)
    {
        // Iterates backwards so RemoveAt does not skip the next entry; entries already at zero or
        // below are not decremented.
        for (int i = infoList.Count - 1; i >= 0; i--)
        {
            if (infoList[i].Countdown > 0)
            {
                infoList[i].Countdown -= 1;
                if (infoList[i].Countdown == 0)
                {
                    var removeVo = infoList[i];
                    infoList.RemoveAt(i);
                    // Removing the last entry hides the panel and stops this tick.
                    if (infoList.Count == 0)
                    {
                        hide();
                        return;
                    }
                    if (curSelectId == removeVo.id)
                    {
                        curSelectId = infoList[0].id;
                    }
                    createLeftBtnList();
                    updateRightPanel(curSelectId);
                }
            }
        }
        // Refreshes the countdown label for the current selection every tick, whether or not
        // anything expired.
        updateRightCountdown(curSelectId);
    }

    private void onLimitBoxBuy(GameEventArgs e)
    {
        // Applies the response's update to the user model and shows the reward tip only when items
        // were added.
        LimitBoxBuyResponse response = (e.data as Message).response.limitBoxBuyResponse;
        Model.userVo.update(response.commonUpdate);
        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }

        // Removes the entry matching the current selection; the response itself is not used to
        // choose which entry goes.
        for (int i = infoList.Count - 1; i >= 0; i--)
        {
            if (infoList[i].id == curSelectId)
            {
                var removeVo = infoList[i];
                infoList.RemoveAt(i);
                if (infoList.Count == 0)
                {
                    hide();
                    return;
                }
                if (curSelectId == removeVo.id)
                {
                    curSelectId = infoList[0].id;
                }
                createLeftBtnList();
                updateRightPanel(curSelectId);
                break;
            }
        }
    }
}
