using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 花木兰
/// </summary>
public class HuaMulanActivityLayer : LimitActivityCraneMachine
{
    UILabel Txt_heroSkinName;
    UISprite Img_hero;
    List<UIImageButton> ExchangeBtnList;

    int nShowMsgTimeInterval = 1; //消息刷新时间
    int nShowMsgTime = 3; //消息显示时间
    float fLastMsgTime;
    int showMsgIndex;

    public BaseItemCell SpecialRewardCell;

    protected override void initSelf()
    {
        base.initSelf();

        Txt_heroSkinName = Utils.FindChildByType<UILabel>(transform, "Txt_heroSkinName");
        Img_hero = Utils.FindChildByType<UISprite>(transform, "Img_hero");
        UIButton exchangeBtn = Utils.FindChildByType<UIButton>(transform, "Btn_exchange");
        UIEventListener.Get(exchangeBtn.gameObject).onClick = (GameObject go) =>
        {
            if (Proxy.huaMulanActivityProxy.list[Proxy.huaMulanActivityProxy.SpecialEventTaskId].takeNum <= 0)
            {
                if (!Proxy.userProxy.costItemEnough(Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemType, Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemId, Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemNum, true))
                {
                    return;
                }
                EventTaskTakeRqst aMsg = new EventTaskTakeRqst(Proxy.huaMulanActivityProxy.FeatureTimeKey, Proxy.huaMulanActivityProxy.SpecialEventTaskId, 0);
                aMsg.send();
            }
            else //这里说明已经兑换过，就弹tip
            {
                List<CommonItem> rewardList = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.SpecialEventTaskId].GiftId));
                if (rewardList.Count > 0)
                {
                    Proxy.tipProxy.addTip(rewardList[0], SpecialRewardCell.Img_space, TipProxy.PosDir.TopLeft, transform.parent);
                }
            }
        };

        #region 分享活动界面
        UIButton shareBtn =  Utils.FindChildByType<UIButton>(transform, "ActivityShare");
        
        UIEventListener.Get(shareBtn.gameObject).onClick = (GameObject go) =>
        { 
        };
        #endregion

        ExchangeBtnList = new List<UIImageButton>();
        List<int> ShowSkinIdList = new List<int>();
        for (int i = Proxy.huaMulanActivityProxy.ExchangeTaskFromId; i < Proxy.huaMulanActivityProxy.ExchangeTaskFromId + 4; i++)
        {
            UIImageButton imageBtn = Utils.FindChildByType<UIImageButton>(transform, "Btn_exchange" + (i - Proxy.huaMulanActivityProxy.ExchangeTaskFromId + 1));
            List<CommonItem> list = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[i].GiftId));
            if (list.Count > 0)
            {
                UITexture img_hero = Utils.FindChildByType<UITexture>(imageBtn.transform, "Img_hero");
                LimitActivityUtils.setHeroIcon(img_hero, list[0]);

                UISprite Img_exchangeHeroSign = Utils.FindChildByType<UISprite>(img_hero.transform, "Img_exchangeHeroSign");
                UILabel Txt_exchangeSkinName = Utils.FindChildByType<UILabel>(img_hero.transform, "Txt_exchangeSkinName");

                if (list[0].ItemType == ITEM_TYPE.HERO)
                {
                    Img_exchangeHeroSign.spriteName = "Img_heroSign_Common";
                    Txt_exchangeSkinName.text = BaseData.SkinBaseMap[Model.userVo.getBaseSkinId(list[0].ItemId)].Name;
                }
                else
                {
                    Img_exchangeHeroSign.spriteName = "Img_SkinSign_Common";
                    Txt_exchangeSkinName.text = BaseData.SkinBaseMap[list[0].ItemId].Name;
                }

                ShowSkinIdList.Add(LimitActivityUtils.getSkinIdFromGift(list[0]));
            }

            int taskId = i;
            UIEventListener.Get(imageBtn.gameObject).onClick = (GameObject go) =>
            {
                int nIndex = ExchangeBtnList.IndexOf(ExchangeBtnList.Find(a => a.gameObject.Equals(go)));
                int skinId = ShowSkinIdList[nIndex];

                if (SkinUtils.isSkinDisplayed(skinId))
                {
                    if (!Proxy.huaMulanActivityProxy.list[taskId].takeNum.Equals(0))
                    {
#if !UNITY_STANDALONE_WIN
                        List<CommonItem> rewardList = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[taskId].GiftId));
                        if (rewardList.Count > 0)
                        {
                            Proxy.tipProxy.addTip(rewardList[0], go.transform, TipProxy.PosDir.LeftBottm, transform.parent);
                        }
                        return;
#endif
                    }
                    if (!Proxy.userProxy.costItemEnough(Proxy.huaMulanActivityProxy.ExchangeNeedItem.ItemType, Proxy.huaMulanActivityProxy.ExchangeNeedItem.ItemId, Proxy.huaMulanActivityProxy.ExchangeNeedItem.ItemNum, true))
                    {
                        return;
                    }
                    EventTaskTakeRqst aMsg = new EventTaskTakeRqst(Proxy.huaMulanActivityProxy.FeatureTimeKey, taskId, 0);
                    aMsg.send();
                }
                else
                {
                    Proxy.noticeProxy.addNotice("该英雄皮肤未展出");
                }
            };

            ExchangeBtnList.Add(imageBtn);
        }

        SkinPreviewExchangeRqst sMsg = new SkinPreviewExchangeRqst(ShowSkinIdList, null);
        sMsg.send();

        updateHeroExchangeStatus();
    }
	
    public void updateHeroExchangeStatus()
    {
        for (int i = 0; i < ExchangeBtnList.Count; i++)
        {
            int taskId = Proxy.huaMulanActivityProxy.ExchangeTaskFromId + i;

            ExchangeBtnList[i].transform.Find("Img_canUse").gameObject.SetActive(false);

            if (Proxy.huaMulanActivityProxy.list[taskId].takeNum >= BaseData.EventTaskBaseMap[taskId].Limit)
            {
                ExchangeBtnList[i].transform.Find("Img_canUse").gameObject.SetActive(true);
                continue;
            }

            List<CommonItem> list = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[taskId].GiftId));
            if (list.Count > 0)
            {
                int skinId = list[0].ItemId;
                if (list[0].ItemType == ITEM_TYPE.HERO)
                {
                    skinId = Model.userVo.getBaseSkinId(list[0].ItemId);
                }
                if (Model.userVo.isSkinBuy(skinId))
                {
                    ExchangeBtnList[i].transform.Find("Img_canUse").gameObject.SetActive(true);
                }
            }
        }
    }
    public void updateTask3()
    {
        CommonEventTask msgTask = Proxy.huaMulanActivityProxy.list[Proxy.huaMulanActivityProxy.SpecialEventTaskId];
        EventTaskBaseVo vo = BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.SpecialEventTaskId];

        Txt_taskArr[2].text = string.Format("{0}/{1}", msgTask.conNum / vo.ConNum, vo.Limit);

        SpecialRewardCell.UI.gameObject.SetActive(false);
 
        if (msgTask.takeNum <= 0)
        {
            List<CommonItem> rewardList = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(vo.GiftId));
            if (rewardList.Count > 0)
            {
                SpecialRewardCell.UI.gameObject.SetActive(true);
                SpecialRewardCell.setItem(rewardList[0], onBaseItemCell);
            }
        }
    }
    void onBaseItemCell(GameObject go, CommonItem commonItem)
    {
        Proxy.tipProxy.addTip(commonItem, SpecialRewardCell.Img_space, TipProxy.PosDir.TopLeft, transform.parent);
    }

    protected override void updateTime()
    {
        if (Txt_time)
        {
            CommonFeatureTime aVo = Model.featureVo.getCommonFeatureTime(Proxy.huaMulanActivityProxy.FeatureTimeKey);
            DateTime beginTime = Proxy.timeProxy.getDateTime(aVo.beginTime);
            DateTime endTime = Proxy.timeProxy.getDateTime(aVo.endTime);
            Txt_time.text =  string.Format("活动时间：{0}.{1:00}-{2}.{3:00}", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
        }
    }
    public override void updateTask()
    {
        for (int i = 0; i < Txt_taskArr.Count; i++)
        {
            Txt_taskArr[i].text = string.Format("{0}/{1}",
                Proxy.huaMulanActivityProxy.list[Proxy.huaMulanActivityProxy.EventTaskFromId + i].conNum / BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.EventTaskFromId + i].ConNum,
                BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.EventTaskFromId + i].Limit);
        }
    }

    protected override void handlerHideEvent(GameObject obj)
    {
        if (bDrawRunning)
        {
            return;
        }

        Proxy.huaMulanActivityProxy.hide();

        base.handlerHideEvent(obj);
    }

    protected override void handlerStartEvent(GameObject obj)
    {
        if (!Btn_end.gameObject.activeInHierarchy)
        {
            if (bDrawRunning)
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true))
            {
                return;
            }

            Btn_start.isEnabled = false;
            Btn_start.gameObject.SetActive(false);
            Btn_end.gameObject.SetActive(true);
            EventDrawRqst aMsg = new EventDrawRqst(FeatureTimeKey, false, 0, 0);
            aMsg.send();
        }
        else
        {
            Btn_start.isEnabled = false;

            StopAllCoroutines();

            StartCoroutine(onBtnShowList(nDrawPosIndex));
        }
    }
    public override void updateDrawNeedPropNum()
    {
        List<CommonItem> needItemList = new List<CommonItem>();
        needItemList.Add(DrawNeedItem);
        if (bMultiPeople)
        {
            for (int i = 0; i < 4; i++)
            {
                needItemList.Add(BattleConfig.ReviveItem);
            }
        }
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = Model.userVo.getItemValue(needItemList[0]) + "/" + needItemList[0].ItemNum * (bMultiPeople ? 1 + 4 : 1);
        }
    }

    public void updateScoreNum()
    {
        nShowMsgTime = 0;
        StartCoroutine(onHornMsgRst());
    }

    IEnumerator onHornMsgRst() //小喇叭中间的信息
    {
        while (true)
        {
            if (Time.time - fLastMsgTime >= nShowMsgTimeInterval)
            {
                showMsgIndex++;

                Txt_score.text = string.Format("您目前积分:{0}", Proxy.huaMulanActivityProxy.list[Proxy.huaMulanActivityProxy.EventTaskFromId + 1].conNum);

                fLastMsgTime = Time.time + nShowMsgTime;
            }
            yield return 0;
        }
    }

    void OnDisable()
    {
        showMsgIndex = 0;
        base.OnDisable();
    }

    public HuaMulanActivityLayer() : base()
    {
    }
    public override void show()
    {
        base.show();

        init(Proxy.huaMulanActivityProxy.EventTypeId,Proxy.huaMulanActivityProxy.ExchangeTaskFromId + 3);
        updateTask();
        updateScoreNum();
    }
}
