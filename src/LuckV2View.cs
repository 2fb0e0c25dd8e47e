/*
 * Runs a twelve-card flip lottery laid out as 3 rows of 4, with exchange offers, a gift panel and
 * two countdowns around it. startToFlop begins a round: it shuffles or restores the drop id held
 * at each position and clears the per-round state. handlerFlop then takes up to three picks and
 * runs each through drawPosAct, bHadSpeicalAct and lightTheRowAndColAct, which light rows and
 * columns and may move the big-prize card. It also swaps into the picked cell the drop the server
 * listed for that pick. The layout and picks are uploaded after the first two picks, the third
 * pick requests the award, and showReward turns the cards face up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using System;

public class LuckV2View : ModuleBaseView
{
    private bool bInit = false;

    /// <summary>
    /// When true, the draw button starts a round locally with made-up drops, sendClientInfoToServer
    /// returns early, the third pick calls showReward directly, and the position test widgets are
    /// shown.
    /// </summary>
    private bool bUseTest = false;
    /// <summary>
    /// When true, Txt_bigAwardPosTest shows the big-prize position and the server flag whenever the
    /// position is set; show sets it back to false before init runs.
    /// </summary>
    private bool bTestBigAwardPos = false;

    //物品怪掉落可能性集合
    private List<int> turnItemDropIdArr;
    //物品怪掉落可能性可能性集合
    private List<int> lowQualityDropIdArr, middleQualityDropIdArr, highQualityDropIdArr;

    /// <summary>
    /// Set once in init from the number of drop ids, so it is 12; every per-cell loop and the test
    /// clamp use it as the grid size.
    /// </summary>
    private int nDrawCellCnt;           //物品怪个数
    /// <summary>
    /// Moves during a round when one of the relocation helpers picks a new cell, and the special
    /// drop id is swapped along with it.
    /// </summary>
    private int nSpeicalPosIndex;       //大奖位置
    private int nSpecialDropId;         //大奖物品怪dropId

    /// <summary>
    /// Counts picks in the current round, 0 to 3; handlerFlop raises it before running its rules,
    /// so those rules see 1 on the first pick.
    /// </summary>
    private int nHadDrawTimes;          //已点击抽奖物品怪次数
    /// <summary>
    /// Maps a position to its row 1..3, so 0-3 give 1, 4-7 give 2 and 8-11 give 3; for example 6
    /// maps to 2.
    /// </summary>
    private Dictionary<int, int> posToHorLineDic;
    /// <summary>
    /// Maps a position to its column 1..4 as position % 4 + 1; for example 6 maps to 3 and 9 maps
    /// to 2.
    /// </summary>
    private Dictionary<int, int> posToVerLineDic;

    //每次随机大奖位置前已经点亮过的行或列
    private List<int> hadLightRowArr;
    private List<int> hadLightColArr;

    //每次随机大奖位置前未点亮的位置
    private List<int> remainUnLightPosArr;

    //每次随机大奖位置前可以重新随机到的点亮过的位置
    private List<int> remainHadLightPosArr;

    //已经抽过点击过的位置
    private List<int> hadDrawPosArr;

    /// <summary>
    /// Cells that play the one-shot intersection burst after the beams. lightTheRowAndColAct
    /// rebuilds it as the lit candidates plus the big-prize cell, and
    /// removeRowOrColFromRemainUnLightPosArrAct prunes it.
    /// </summary>
    private List<int> intersectionPosArr;

    private bool bServerHadBigAwardSign;      //本次开始时是否有奖大奖标记
    private bool bHadDrawBigAward;        //已抽中大奖

    /// <summary>
    /// While set, the click handler wired in init ignores clicks on card backs, so no pick can
    /// start mid-animation.
    /// </summary>
    private bool bFlopEffectRunning;      //抽奖动画执行中

    /// <summary>
    /// Per-cell component lists, each indexed by grid position 0..11 and filled by init in the
    /// order of the children turnItem1..turnItem12.
    /// </summary>
    private List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
    private List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    private List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
    private List<GameObject> turnItemBigAwardArr = new List<GameObject>();
    private List<UISprite> turnItemBgArr = new List<UISprite>();
    private List<TweenPosition> turnItemTweenPosArr = new List<TweenPosition>();
    /// <summary>
    /// Start and end local positions captured in init, used for the out-and-back bounce in
    /// onPlayTurnToFlopEffect.
    /// </summary>
    private List<Vector3> turnItemTweenFromPosArr = new List<Vector3>();
    private List<Vector3> turnItemTweenToPosArr = new List<Vector3>();
    private List<TweenAlpha> Img_glowTweenAlphaArr = new List<TweenAlpha>();       //Img_glow
    /// <summary>
    /// Sprite effects under each card back: a one-shot intersection burst and four directional
    /// beams, each beam also carrying a TweenPosition that onPlayTransmitEffect drives.
    /// </summary>
    private List<UISpriteAnimation> Effect_intersectionArr = new List<UISpriteAnimation>();
    private List<UISpriteAnimation> Effect_RightArr = new List<UISpriteAnimation>();
    private List<UISpriteAnimation> Effect_LeftArr = new List<UISpriteAnimation>();
    private List<UISpriteAnimation> Effect_UpArr = new List<UISpriteAnimation>();
    private List<UISpriteAnimation> Effect_downArr = new List<UISpriteAnimation>();

    private UILabel Txt_nextFreeTime;
    private UILabel Txt_drawNeedPropNum;
    private UILabel Txt_selectIndex;
    private GameObject Txt_selectIndexBg;

    /// <summary>
    /// Widgets of the three exchange slots, indexed the same way as commonItemArr and
    /// exchangeNeedItemArr.
    /// </summary>
    private List<GameObject> BtnExchangeArr = new List<GameObject>();
    private List<GameObject> HadArr = new List<GameObject>();
    private UILabel Txt_resetTime;
    private UILabel Txt_exchangePropNum;
    private UIButton Btn_draw;
    private UIButton Btn_addProp;
    private UIButton Btn_gift;
    private UISprite Img_giftBtnRed;

    /// <summary>
    /// commonItemArr holds what each of the three offers grants and exchangeNeedItemArr what it
    /// costs; init reads both from AstrologyBaseMap by Proxy.luckV2Proxy.AstrologyIdList[0..2].
    /// </summary>
    private List<CommonItem> commonItemArr = new List<CommonItem>();
    private List<CommonItem> exchangeNeedItemArr = new List<CommonItem>();

    /// <summary>
    /// These can hold fewer than three entries, because init adds an icon or label only when that
    /// child exists; updateExchangeHeroOrSkin therefore checks Count before indexing.
    /// </summary>
    private List<UISprite> Img_needIconArr = new List<UISprite>();
    private List<UILabel> Txt_needNumArr = new List<UILabel>();

    /// <summary>
    /// Handles of the repeating beam effects for the first and second pick. handlerFlop keeps them
    /// so it can stop them before restarting, and resetEffect sets them to null.
    /// </summary>
    private Coroutine playTransmitEffectRepeat1;
    private Coroutine playTransmitEffectRepeat2;

    /// <summary>
    /// For the first and second pick, the number of cells to its left, right, above and below
    /// within its own row and column. They are recorded only when both lines of that pick are lit,
    /// and all four at zero means no beam for that pick.
    /// </summary>
    private int draw1LeftPosCnt, draw2LeftPosCnt, draw1RightPosCnt, draw2RightPosCnt,
        draw1UpPosCnt, draw2UpPosCnt, draw1DownPosCnt, draw2DownPosCnt;

    //test
    private UILabel Txt_specialPos;
    /// <summary>
    /// Test widgets: Txt_specialPos holds the position the big prize is forced to, and
    /// Txt_isBigAward holds 1 or 0 for whether the made-up server data includes the extra drop.
    /// </summary>
    private UILabel Txt_isBigAward;
    private UILabel Txt_bigAwardPosTest;

    /// <summary>
    /// Time left until the weekly reset. show computes it as the difference of two timestamps, and
    /// updateResetTime lowers it by one on each Timing event.
    /// </summary>
    private long nResetReaminTime;

    public LuckV2View() : base() { }
    /// <summary>
    /// Looks up every widget, wires all click handlers and builds the drop id tables and row and
    /// column maps. show calls it each time, but the bInit guard lets it run only once.
    /// </summary>
    void init()
    {
        if(this.bInit)
        {
            return;
        }

        this.bInit = true;

        this.turnItemDropIdArr = new List<int>();
        this.lowQualityDropIdArr = new List<int>();
        this.middleQualityDropIdArr = new List<int>();
        this.highQualityDropIdArr = new List<int>();

        this.posToHorLineDic = new Dictionary<int, int>();
        this.posToVerLineDic = new Dictionary<int, int>();

        //turnItem物品怪dropId初始化
        for (int i = 0; i < 12; ++i)
        {
            int tmpId = 200000 + i;
            this.turnItemDropIdArr.Add(tmpId);

            if (i < 4)
            {
                this.lowQualityDropIdArr.Add(tmpId);
                this.posToHorLineDic.Add(i, 1);
            }
            else if (i < 8)
            {
                this.middleQualityDropIdArr.Add(tmpId);
                this.posToHorLineDic.Add(i, 2);
            }
            else
            {
                this.highQualityDropIdArr.Add(tmpId);
                this.posToHorLineDic.Add(i, 3);
            }

            this.posToVerLineDic.Add(i, i % 4 + 1);

            // Remembers the drop id flagged special; if several were flagged, the last one found
            // wins.
            if (BaseData.DropBaseMap[tmpId].IsSpecial == 1)
            {
                this.nSpecialDropId = tmpId;
            }
        }

        this.nDrawCellCnt = this.turnItemDropIdArr.Count;

        this.bServerHadBigAwardSign = false;

        this.hadLightRowArr = new List<int>();
        this.hadLightColArr = new List<int>();

        this.remainUnLightPosArr = new List<int>();

        this.remainHadLightPosArr = new List<int>();

        this.hadDrawPosArr = new List<int>();

        this.intersectionPosArr = new List<int>();

        UIButton Btn_close = Utils.FindChildByType<UIButton>(this.transform, "Btn_close");
        UIEventListener.Get(Btn_close.gameObject).onClick = delegate (GameObject go)
        {
            this.close();
        };

        UITable Table_turnItem = Utils.FindChildByType<UITable>(this.transform, "Table_turnItem");
        // Disables the table before the cell positions are read below, so those recorded positions
        // are the ones the bounce tweens return to.
        Table_turnItem.enabled = false;
        for (int i = 0; i < 12; ++i)
        {
            // Cells are found by the names turnItem1..turnItem12, so list index i always refers to
            // child i + 1.
            GameObject goTurnItem = Utils.FindChildByType<GameObject>(this.transform, string.Format("turnItem{0}", i + 1));
            this.turnItemTweenPosArr.Add(goTurnItem.GetComponent<TweenPosition>());
            this.turnItemTweenPosArr[i].enabled = false;
            // The from position is the cell's current local position and the to position comes
            // from the TweenPosition set on the prefab; both are reused for every bounce.
            this.turnItemTweenFromPosArr.Add(this.turnItemTweenPosArr[i].transform.localPosition);
            this.turnItemTweenToPosArr.Add(this.turnItemTweenPosArr[i].to);

            this.turnItemBigAwardArr.Add(Utils.FindChildByType<GameObject>(goTurnItem.transform, "Img_bigAward"));

            this.turnItemBgArr.Add(Utils.FindChildByType<UISprite>(goTurnItem.transform, "bg"));

            // A BaseRewardItem is added at runtime to each cell's reward child;
            // updatePerTurnItemRewardItem later fills it from the drop table.
            this.turnItemRewardItemArr.Add(Utils.FindChildByType<GameObject>(goTurnItem.transform, "baseRewardItem").AddComponent<BaseRewardItem>());
            this.turnItemRewardFrontArr.Add(Utils.FindChildByType<TweenRotation>(goTurnItem.transform, "front"));
            this.turnItemRewardFrontArr[i].enabled = false;
            this.turnItemRewardBackArr.Add(Utils.FindChildByType<TweenRotation>(goTurnItem.transform, "back"));
            this.turnItemRewardBackArr[i].enabled = false;
            // Copies the loop variable so each click handler keeps its own position; a lambda
            // capturing i directly would see the final value of the for variable.
            int index = i;
            UIEventListener.Get(this.turnItemRewardBackArr[i].gameObject).onClick = delegate (GameObject go)
            {
                if (this.bFlopEffectRunning)
                {
                    return;
                }

                this.handlerFlop(index);
            };

            // Glows stay disabled until a pick turns one on at the end of handlerFlop.
            this.Img_glowTweenAlphaArr.Add(Utils.FindChildByType<TweenAlpha>(goTurnItem.transform, "Img_glow"));
            this.Img_glowTweenAlphaArr[i].enabled = false;

            // The effects sit under the card back, so they can only be seen while a card shows its
            // back during a round.
            this.Effect_intersectionArr.Add(Utils.FindChildByType<UISpriteAnimation>(this.turnItemRewardBackArr[i].transform, "Effect_intersection"));
            this.Effect_intersectionArr[i].enabled = false;
            this.Effect_RightArr.Add(Utils.FindChildByType<UISpriteAnimation>(this.turnItemRewardBackArr[i].transform, "Effect_Right"));
            this.Effect_RightArr[i].enabled = false;
            this.Effect_LeftArr.Add(Utils.FindChildByType<UISpriteAnimation>(this.turnItemRewardBackArr[i].transform, "Effect_Left"));
            this.Effect_LeftArr[i].enabled = false;
            this.Effect_UpArr.Add(Utils.FindChildByType<UISpriteAnimation>(this.turnItemRewardBackArr[i].transform, "Effect_Up"));
            this.Effect_UpArr[i].enabled = false;
            this.Effect_downArr.Add(Utils.FindChildByType<UISpriteAnimation>(this.turnItemRewardBackArr[i].transform, "Effect_Down"));
            this.Effect_downArr[i].enabled = false;
        }

        this.Txt_selectIndexBg = Utils.FindChildByType<GameObject>(this.transform, "Txt_selectIndexBg");
        this.Txt_selectIndex = Utils.FindChildByType<UILabel>(this.Txt_selectIndexBg.transform, "Txt_selectIndex");
        this.Txt_selectIndexBg.SetActive(false);


        this.Btn_draw = Utils.FindChildByType<UIButton>(this.transform, "Btn_draw");
        // The draw button checks in order: the test mode runs locally, a free draw requests with
        // argument 0, too few of item 11 opens the prop source instead, and otherwise a paid
        // request with argument 0 is sent.
        UIEventListener.Get(this.Btn_draw.gameObject).onClick = delegate (GameObject go)
        {
            if (this.bUseTest)
            {
                this.startToFlop();
                return;
            }

            if (Proxy.luckV2Proxy.FreeTimes > 0)
            {
                new AstrologyAwardRqst(0).send();
                return;
            }

            if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 11) < Proxy.luckV2Proxy.DrawNeedNum)
            {
                this.handlerAddDrawProp(null);
                return;
            }

            new AstrologyAwardRqst(0).send(); 
        };


        this.Btn_addProp = Utils.FindChildByType<UIButton>(this.transform, "Btn_addProp");
        UIEventListener.Get(this.Btn_addProp.gameObject).onClick = this.handlerAddDrawProp;

        this.Txt_nextFreeTime = Utils.FindChildByType<UILabel>(this.transform, "Txt_nextFreeTime");
        this.Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(this.transform, "Txt_drawNeedPropNum");

        // Splits each of the three AstrologyBaseMap rows into a reward (ItemType, ItemId, ItemNum)
        // and a cost (CostType, Num, CostNum); the cost's ItemId is taken from the Num column.
        for (int i = 0; i < 3; ++i)
        {
            CommonItem commonItemTmp = new CommonItem();
            commonItemTmp.ItemType = (ITEM_TYPE)(BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].ItemType);
            commonItemTmp.ItemId = BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].ItemId;
            commonItemTmp.ItemNum = BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].ItemNum;
            this.commonItemArr.Add(commonItemTmp);

            CommonItem exchangeItem = new CommonItem();
            exchangeItem.ItemType = (ITEM_TYPE)(BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].CostType);
            exchangeItem.ItemId = BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].Num;
            exchangeItem.ItemNum = BaseData.AstrologyBaseMap[Proxy.luckV2Proxy.AstrologyIdList[i]].CostNum;
            this.exchangeNeedItemArr.Add(exchangeItem);
        }

        for (int i = 0; i < 3; ++i)
        {
            GameObject goShopHeroItem = Utils.FindChild(this.transform, "shopHeroItem" + (i + 1)).gameObject;
            BaseHeroShowItem item = goShopHeroItem.AddComponent<BaseHeroShowItem>();
            // For a hero reward, the preview shows the hero's base skin model; other rewards use
            // their item id directly. updateExchangeHeroOrSkin uses the same rule for ownership.
            int modelId = this.commonItemArr[i].ItemId;
            if (this.commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                modelId = Model.userVo.getBaseSkinId(this.commonItemArr[i].ItemId);
            }
            item.updateData(new BaseHeroShowItemVo(modelId));

            GameObject Btn_exchange = Utils.FindChild(item.transform, "Btn_exchange").gameObject;
            int index = i;
            // costItemEnough is called with true here and returns early when the player lacks the
            // cost; otherwise the exchange request carries that offer's astrology id.
            UIEventListener.Get(Btn_exchange).onClick = delegate (GameObject go)
            {
                if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, this.exchangeNeedItemArr[index].ItemId, this.exchangeNeedItemArr[index].ItemNum, true))
                {
                    return;
                }

                new AstrologyExchangeRqst(Proxy.luckV2Proxy.AstrologyIdList[index]).send();
            };
            this.BtnExchangeArr.Add(Btn_exchange);

            GameObject Img_had = Utils.FindChild(item.transform, "had").gameObject;
            this.HadArr.Add(Img_had);


            UISprite Img_needIcon = Utils.FindChildByType<UISprite>(item.transform, "Img_needIcon");
            // The icon and its count label are optional per slot, which is why the lists filled
            // here may be shorter than three.
            if (Img_needIcon)
            {
                this.Img_needIconArr.Add(Img_needIcon);

                UILabel Txt_needNum = Utils.FindChildByType<UILabel>(Img_needIcon.transform, "Txt_needNum");
                if(Txt_needNum)
                {
                    this.Txt_needNumArr.Add(Txt_needNum);
                }
            }
        }

        this.Txt_resetTime = Utils.FindChildByType<UILabel>(this.transform, "Txt_resetTime");
        this.Txt_exchangePropNum = Utils.FindChildByType<UILabel>(this.transform, "Txt_exchangePropNum");

        UIButton Btn_probability = Utils.FindChildByType<UIButton>(this.transform, "Btn_probability");
        UIEventListener.Get(Btn_probability.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.luckV2Proxy.ProbabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        this.Btn_gift = Utils.FindChildByType<UIButton>(this.transform, "Btn_gift");
        // Fixed settings of the shared gift proxy are set once here; handlerOpenBuyGiftPanel
        // supplies the task list each time the panel opens.
        Proxy.limitActivityCommonBuyGiftProxy.CurActivty = FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY;
        Proxy.limitActivityCommonBuyGiftProxy.TitleStr1 = "晶石超值礼包";
        Proxy.limitActivityCommonBuyGiftProxy.TitleStr2 = "购买勋章碎片送晶石";
        // These two task ids are also checked in updateGiftBtnRed and handlerAddDrawProp to decide
        // whether gifts remain.
        Proxy.limitActivityCommonBuyGiftProxy.BuyGfitTaskIdArr = new List<int>() { 1001001, 1001002 };
        UIEventListener.Get(this.Btn_gift.gameObject).onClick = this.handlerOpenBuyGiftPanel;
        this.Img_giftBtnRed = Utils.FindChildByType<UISprite>(this.Btn_gift.transform, "Img_giftBtnRed");

        //test
        this.Txt_specialPos = Utils.FindChildByType<UILabel>(this.transform, "Txt_specialPos");
        this.Txt_isBigAward = Utils.FindChildByType<UILabel>(this.transform, "Txt_isBigAward");
        UIButton Btn_add = Utils.FindChildByType<UIButton>(this.transform, "Btn_add");
        UIButton Btn_sub = Utils.FindChildByType<UIButton>(this.transform, "Btn_sub");
        // The test buttons step the forced big-prize position and clamp it to 0..nDrawCellCnt - 1,
        // so for example 11 + 1 stays 11.
        UIEventListener.Get(Btn_add.gameObject).onClick = delegate (GameObject go)
        {
            int nPos = Utils.ConvertStrToInt(this.Txt_specialPos.text);
            nPos = Math.Min(nPos + 1, this.nDrawCellCnt - 1);
            this.Txt_specialPos.text = nPos.ToString();
        };
        UIEventListener.Get(Btn_sub.gameObject).onClick = delegate (GameObject go)
        {
            int nPos = Utils.ConvertStrToInt(this.Txt_specialPos.text);
            nPos = Math.Max(nPos - 1, 0);
            this.Txt_specialPos.text = nPos.ToString();
        };
        UIButton Btn_addBigAward = Utils.FindChildByType<UIButton>(this.transform, "Btn_addBigAward");
        UIButton Btn_subBigAward = Utils.FindChildByType<UIButton>(this.transform, "Btn_subBigAward");
        UIEventListener.Get(Btn_addBigAward.gameObject).onClick = delegate (GameObject go)
        {
            this.Txt_isBigAward.text = 1.ToString();
        };
        UIEventListener.Get(Btn_subBigAward.gameObject).onClick = delegate (GameObject go)
        {
            this.Txt_isBigAward.text = 0.ToString();
        };
        // All test widgets are visible only when bUseTest is set.
        this.Txt_isBigAward.gameObject.SetActive(this.bUseTest);
        this.Txt_specialPos.gameObject.SetActive(this.bUseTest);
        Btn_add.gameObject.SetActive(this.bUseTest);
        Btn_sub.gameObject.SetActive(this.bUseTest);
        Btn_addBigAward.gameObject.SetActive(this.bUseTest);
        Btn_subBigAward.gameObject.SetActive(this.bUseTest);
        //end

        this.Txt_bigAwardPosTest = Utils.FindChildByType<UILabel>(this.transform, "Txt_bigAwardPosTest");
        this.Txt_bigAwardPosTest.gameObject.SetActive(this.bTestBigAwardPos);
    }

    public override void show()
    {
        // Reset before init so the debug label that init hides stays hidden for normal use.
        this.bTestBigAwardPos = false;

        base.show();
        this.init();

        // A round left in progress on the server is resumed: its saved layout is restored without
        // the flip animation and its saved picks are replayed.
        if(Proxy.luckV2Proxy.LuckCommonAstrologyInfo.Processing)
        {
            this.startToFlop(false);
            // ClientInfo has the format written by sendClientInfoToServer: drop ids, a semicolon,
            // then the picks made so far, for example "…;5,9".
            string[] infoArr = Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ClientInfo.Split(';');
            //第一个是服务端下发在抽的时候客户端已经传过来的物品怪序列，当玩家位置翻开结果排除该特殊位
            if (infoArr.Length == 2 && infoArr[1] != string.Empty)
            {
                string[] tmpArr = infoArr[1].Split(',');
                for (int i = 0; i < tmpArr.Length; ++i)
                {
                    this.handlerFlop(Utils.ConvertStrToInt(tmpArr[i]));
                }
            }
        }
        else
        {
            // With no round in progress, the cards show their faces in the current order without
            // reshuffling.
            this.updateTurnItemRewardItem(false);
        }

        List<CommonItem> CommonItemArr = new List<CommonItem>();
        // The currency bar lists item 11 and three currencies; only the ITEM entry needs an id.
        ITEM_TYPE[] typeArr = new ITEM_TYPE[] { ITEM_TYPE.ITEM, ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN };
        CommonItem CommonItem = null;
        for (int i = 0; i < typeArr.Length; ++i)
        {
            CommonItem = new CommonItem();
            CommonItem.ItemType = typeArr[i];
            if (CommonItem.ItemType == ITEM_TYPE.ITEM)
            {
                CommonItem.ItemId = 11;
            }
            CommonItemArr.Add(CommonItem);
        }
        Proxy.userMoneyProxy.show(new Vector3(-218f, 292f), CommonItemArr);

        this.updateFreeTime();
        this.updateExchangeHeroOrSkin();
        this.updateExchangePropNum();

        // Config entry 95 is split into two comma fields, the second split on a colon, and the
        // three integers are passed to getNextWeekDayTimeUnix; the current time is subtracted to
        // get what is left.
        string[] infoArr1 = BaseData.VariableBaseMap[95].stringValue.Split(',');
        string[] infoArr2 = infoArr1[1].Split(':');

        this.nResetReaminTime = Proxy.timeProxy.getNextWeekDayTimeUnix(Utils.ConvertStrToInt(infoArr1[0]), Utils.ConvertStrToInt(infoArr2[0]), Utils.ConvertStrToInt(infoArr2[1]), 0) - Proxy.timeProxy.getTimestampNow();
        this.updateResetTime();

        // Hides the backdrop that startToFlop shows during a round.
        Utils.FindChildByType<GameObject>(this.transform, "Img_bgWhenDraw").SetActive(false);
    }
    public override void hide()
    {
        // Closes the currency bar and both reward tips, which this view opens, before the base
        // hide.
        Proxy.userMoneyProxy.hide();
        Proxy.rewardTipProxy.hide();
        Proxy.slowRewardTipProxy.hide();
        base.hide();
    }

    /// <summary>
    /// Optionally reshuffles the layout, finds where the special drop now sits and redraws every
    /// card face; show calls it with false so the current order is kept.
    /// </summary>
    void updateTurnItemRewardItem(bool bRand = true)
    {
        if (bRand)
        {
            this.turnItemDropIdArr = Utils.RandomSortList<int>(this.turnItemDropIdArr);
        }

        // Takes the last position holding a special drop.
        for (int i = 0; i < this.turnItemDropIdArr.Count; ++i)
        {
            if (BaseData.DropBaseMap[this.turnItemDropIdArr[i]].IsSpecial == 1)
            {
                this.nSpeicalPosIndex = i;
            }
        }

        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            this.updatePerTurnItemRewardItem(i);
        }
    }
    /// <summary>
    /// Shows a card's face and dresses it from the drop id currently at that position, so a card
    /// turned over after swaps shows the swapped-in drop.
    /// </summary>
    void updatePerTurnItemRewardItem(int index)
    {
        this.turnItemRewardBackArr[index].gameObject.SetActive(false);
        this.turnItemRewardFrontArr[index].gameObject.SetActive(true);

        this.turnItemBigAwardArr[index].gameObject.SetActive(false);
        // Checked first, so the big-prize cell gets its own marker and background whatever tier
        // its drop id is in.
        if (index == this.nSpeicalPosIndex)
        {
            this.turnItemBigAwardArr[index].gameObject.SetActive(true);
            this.turnItemBgArr[index].spriteName = "Img_cellBgBigAward";
        }
        else if (this.lowQualityDropIdArr.Contains(this.turnItemDropIdArr[index]))
        {
            this.turnItemBgArr[index].spriteName = "Img_cellBg1";
        }
        else if (this.middleQualityDropIdArr.Contains(this.turnItemDropIdArr[index]))
        {
            this.turnItemBgArr[index].spriteName = "Img_cellBg2";
        }
        else if (this.highQualityDropIdArr.Contains(this.turnItemDropIdArr[index]))
        {
            this.turnItemBgArr[index].spriteName = "Img_cellBg3";
        }


        // The face shows ItemNumMin of the drop, not a rolled amount.
        this.turnItemRewardItemArr[index].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[this.turnItemDropIdArr[index]].ItemType, BaseData.DropBaseMap[this.turnItemDropIdArr[index]].ItemId, BaseData.DropBaseMap[this.turnItemDropIdArr[index]].ItemNumMin));
        UILabel Txt_Num = Utils.FindChildByType<UILabel>(this.turnItemRewardItemArr[index].transform, "labCount");
        // Prefixes an asterisk to whatever count text updateData left in the label, then lays the
        // reward's table out again.
        Txt_Num.text = "*" + Txt_Num.text;
        UITable Table = Utils.FindChildByType<UITable>(this.turnItemRewardItemArr[index].transform, "Table");
        Table.Reposition();
    }
    /// <summary>
    /// Hides every effect on every cell and stops all coroutines on this component. With bShowGlow
    /// true, the pick glows stay lit, which showReward relies on.
    /// </summary>
    void resetEffect(bool bShowGlow = false)
    {
        if (!bShowGlow)
        {
            for (int i = 0; i < this.Img_glowTweenAlphaArr.Count; ++i)
            {
                this.Img_glowTweenAlphaArr[i].gameObject.SetActive(false);
                this.Img_glowTweenAlphaArr[i].enabled = false;
            }
        }

        for (int i = 0; i < Effect_intersectionArr.Count; ++i)
        {
            Effect_intersectionArr[i].gameObject.SetActive(false);
            Effect_intersectionArr[i].enabled = false;
        }
        for (int i = 0; i < Effect_RightArr.Count; ++i)
        {
            Effect_RightArr[i].gameObject.SetActive(false);
            Effect_RightArr[i].enabled = false;
            Effect_RightArr[i].gameObject.GetComponent<TweenPosition>().enabled = false;    
        }
        for (int i = 0; i < Effect_LeftArr.Count; ++i)
        {
            Effect_LeftArr[i].gameObject.SetActive(false);
            Effect_LeftArr[i].enabled = false;
            Effect_LeftArr[i].gameObject.GetComponent<TweenPosition>().enabled = false;
        }
        for (int i = 0; i < Effect_UpArr.Count; ++i)
        {
            Effect_UpArr[i].gameObject.SetActive(false);
            Effect_UpArr[i].enabled = false;
            Effect_UpArr[i].gameObject.GetComponent<TweenPosition>().enabled = false;
        }
        for (int i = 0; i < Effect_downArr.Count; ++i)
        {
            Effect_downArr[i].gameObject.SetActive(false);
            Effect_downArr[i].enabled = false;
            Effect_downArr[i].gameObject.GetComponent<TweenPosition>().enabled = false;
        }

        // StopAllCoroutines also ends pending callFuncAfterDelayTime callbacks and the flip
        // animation, so callers must start new coroutines only after this call, as startToFlop and
        // showReward do.
        this.playTransmitEffectRepeat1 = null;
        this.playTransmitEffectRepeat2 = null;
        this.StopAllCoroutines();
    }
    /// <summary>
    /// Plays the four beams from one picked cell and, once the longest beam ends, the intersection
    /// bursts. Each count is the number of cells the beam crosses in that direction.
    /// </summary>
    void onPlayTransmitEffect(int drawPos, int rightPosCnt, int leftPosCnt, int upPosCnt, int downPosCnt)
    {
        float effectSpeed = 0.25f;

        int framesPerSecond = 24;
        // The burst waits for the longest beam, whose duration is effectSpeed times its count.
        int maxPosCnt = Math.Max(downPosCnt, Math.Max(upPosCnt, Math.Max(rightPosCnt, leftPosCnt)));

        if (upPosCnt > 0)
        {
            this.Effect_UpArr[drawPos].gameObject.SetActive(true);
            this.Effect_UpArr[drawPos].enabled = true;
            this.Effect_UpArr[drawPos].ResetToBeginning();
            this.Effect_UpArr[drawPos].Play();
            this.Effect_UpArr[drawPos].framesPerSecond = framesPerSecond;
            this.Effect_UpArr[drawPos].loop = true;

            TweenPosition tweenPosition = this.Effect_UpArr[drawPos].gameObject.GetComponent<TweenPosition>();
            tweenPosition.enabled = true;
            tweenPosition.from = new Vector3(0, 0, 0);
            // A beam travels 160 per extra cell plus 200, so a count of 2 gives 360 over 0.5
            // seconds and a count of 1 gives 200 over 0.25 seconds; up is positive y and down
            // negative.
            tweenPosition.to = new Vector3(0, 160 * (upPosCnt - 1) + 200);
            tweenPosition.ResetToBeginning();
            tweenPosition.tweenFactor = 0;
            tweenPosition.duration = effectSpeed * upPosCnt;
            tweenPosition.PlayForward();
            // EventDelegate.Set replaces any earlier finish handler, so the hide handlers do not
            // pile up when the effect repeats every 3 seconds.
            EventDelegate.Set(tweenPosition.onFinished, () =>
            {
                this.Effect_UpArr[drawPos].enabled = false;
                tweenPosition.enabled = false;
                this.Effect_UpArr[drawPos].gameObject.SetActive(false);
            });
        }

        if (downPosCnt > 0)
        {
            this.Effect_downArr[drawPos].gameObject.SetActive(true);
            this.Effect_downArr[drawPos].enabled = true;
            this.Effect_downArr[drawPos].ResetToBeginning();
            this.Effect_downArr[drawPos].Play();
            this.Effect_downArr[drawPos].framesPerSecond = framesPerSecond;
            this.Effect_downArr[drawPos].loop = true;

            TweenPosition tweenPosition = this.Effect_downArr[drawPos].gameObject.GetComponent<TweenPosition>();
            tweenPosition.enabled = true;
            tweenPosition.from = new Vector3(0, 0, 0);
            tweenPosition.to = new Vector3(0, -(160 * (downPosCnt - 1) + 200));
            tweenPosition.ResetToBeginning();
            tweenPosition.tweenFactor = 0;
            tweenPosition.duration = effectSpeed * downPosCnt;
            tweenPosition.PlayForward();
            EventDelegate.Set(tweenPosition.onFinished, () =>
            {
                this.Effect_downArr[drawPos].enabled = false;
                tweenPosition.enabled = false;
                this.Effect_downArr[drawPos].gameObject.SetActive(false);
            });
        }

        if (leftPosCnt > 0)
        {
            this.Effect_LeftArr[drawPos].gameObject.SetActive(true);
            this.Effect_LeftArr[drawPos].enabled = true;
            this.Effect_LeftArr[drawPos].ResetToBeginning();
            this.Effect_LeftArr[drawPos].Play();
            this.Effect_LeftArr[drawPos].framesPerSecond = framesPerSecond;
            this.Effect_LeftArr[drawPos].loop = true;

            TweenPosition tweenPosition = this.Effect_LeftArr[drawPos].gameObject.GetComponent<TweenPosition>();
            tweenPosition.enabled = true;
            tweenPosition.from = new Vector3(0, 0, 0);
            tweenPosition.to = new Vector3(-(160 * (leftPosCnt - 1) + 200), 0);
            tweenPosition.ResetToBeginning();
            tweenPosition.tweenFactor = 0;
            tweenPosition.duration = effectSpeed * leftPosCnt;
            tweenPosition.PlayForward();
            EventDelegate.Set(tweenPosition.onFinished, () =>
            {
                this.Effect_LeftArr[drawPos].enabled = false;
                tweenPosition.enabled = false;
                this.Effect_LeftArr[drawPos].gameObject.SetActive(false);
            });
        }

        if (rightPosCnt > 0)
        {
            this.Effect_RightArr[drawPos].gameObject.SetActive(true);
            this.Effect_RightArr[drawPos].enabled = true;
            this.Effect_RightArr[drawPos].ResetToBeginning();
            this.Effect_RightArr[drawPos].Play();
            this.Effect_RightArr[drawPos].framesPerSecond = framesPerSecond;
            this.Effect_RightArr[drawPos].loop = true;

            TweenPosition tweenPosition = this.Effect_RightArr[drawPos].gameObject.GetComponent<TweenPosition>();
            tweenPosition.enabled = true;
            tweenPosition.from = new Vector3(0, 0, 0);
            tweenPosition.to = new Vector3(160 * (rightPosCnt - 1) + 200, 0);
            tweenPosition.ResetToBeginning();
            tweenPosition.tweenFactor = 0;
            tweenPosition.duration = effectSpeed * rightPosCnt;
            tweenPosition.PlayForward();
            EventDelegate.Set(tweenPosition.onFinished, () =>
            {
                this.Effect_RightArr[drawPos].enabled = false;
                tweenPosition.enabled = false;
                this.Effect_RightArr[drawPos].gameObject.SetActive(false);
            });
        }


        // For example, with counts left 1, right 2, up 1 and down 1, the bursts start after 0.25 ×
        // 2 = 0.5 seconds.
        StartCoroutine(Utils.callFuncAfterDelayTime(effectSpeed * maxPosCnt, new Utils.CallFunc(() =>
        {
            for (int i = 0; i < this.Effect_intersectionArr.Count; ++i)
            {
                if (this.intersectionPosArr.Contains(i))
                {
                    int index = i;
                    // Cells still showing a burst are skipped so a repeat does not restart it;
                    // each new burst is hidden after 0.5 seconds, and cells no longer listed are
                    // hidden at once.
                    if (!this.Effect_intersectionArr[i].gameObject.activeInHierarchy)
                    {
                        this.Effect_intersectionArr[i].gameObject.SetActive(true);
                        this.Effect_intersectionArr[i].enabled = true;
                        this.Effect_intersectionArr[i].ResetToBeginning();
                        this.Effect_intersectionArr[i].Play();
                        this.Effect_intersectionArr[i].loop = false;

                        StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, new Utils.CallFunc(() =>
                        {
                            this.Effect_intersectionArr[index].gameObject.SetActive(false);
                            this.Effect_intersectionArr[index].enabled = false;
                        })));
                    }
                }
                else
                {
                    this.Effect_intersectionArr[i].gameObject.SetActive(false);
                    this.Effect_intersectionArr[i].enabled = false;
                }
            }
        })));
    }
    /// <summary>
    /// Replays the beam every 3 seconds until handlerFlop or resetEffect stops it; the loop itself
    /// never ends.
    /// </summary>
    IEnumerator onPlayTransmitEffectRepeat1(int drawPos, int rightPosCnt, int leftPosCnt, int upPosCnt, int downPosCnt)
    {
        while(true)
        {
            this.onPlayTransmitEffect(drawPos, rightPosCnt, leftPosCnt, upPosCnt, downPosCnt);

            yield return new WaitForSeconds(3f);
        }
    }
    /// <summary>
    /// Same loop as onPlayTransmitEffectRepeat1.
    /// </summary>
    IEnumerator onPlayTransmitEffectRepeat2(int drawPos, int rightPosCnt, int leftPosCnt, int upPosCnt, int downPosCnt)
    {
        while (true)
        {
            this.onPlayTransmitEffect(drawPos, rightPosCnt, leftPosCnt, upPosCnt, downPosCnt);

            yield return new WaitForSeconds(3f);
        }
    }
    /// <summary>
    /// Turns all cards from face to back: the face rotates to -90° in 0.2 seconds, then the back is
    /// shown and set to rotate from -90°. After that, each cell bounces out to its captured
    /// position and back. Clicks stay blocked from the start until the return bounce begins.
    /// </summary>
    IEnumerator onPlayTurnToFlopEffect()
    {
        this.bFlopEffectRunning = true;

        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            this.turnItemRewardBackArr[i].gameObject.SetActive(false);
            this.turnItemRewardFrontArr[i].gameObject.SetActive(true);
            this.turnItemRewardFrontArr[i].from = new Vector3(0, 0, 0);
            this.turnItemRewardFrontArr[i].to = new Vector3(0, -90, 0);
            this.turnItemRewardFrontArr[i].ResetToBeginning();
            this.turnItemRewardFrontArr[i].duration = 0.2f;
            this.turnItemRewardFrontArr[i].enabled = true;
            this.turnItemRewardFrontArr[i].PlayForward();
        }

        // The wait matches the 0.2-second face rotation, so the back appears edge-on.
        yield return new WaitForSeconds(0.2f);

        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            this.turnItemRewardFrontArr[i].gameObject.SetActive(false);
            this.turnItemRewardFrontArr[i].enabled = false;
            this.turnItemRewardBackArr[i].gameObject.SetActive(true);
            this.turnItemRewardBackArr[i].from = new Vector3(0, -90, 0);
            this.turnItemRewardBackArr[i].to = new Vector3(0, 0, 0);
            this.turnItemRewardBackArr[i].ResetToBeginning();
            this.turnItemRewardBackArr[i].duration = 0.2f;
            this.turnItemRewardBackArr[i].enabled = true;
            this.turnItemRewardFrontArr[i].PlayForward();
        }

        // After 0.4 seconds the back tween is disabled and every cell bounces outward for 0.2
        // seconds.
        yield return new WaitForSeconds(0.4f);
        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            this.turnItemRewardBackArr[i].enabled = false;

            this.turnItemTweenPosArr[i].from = this.turnItemTweenFromPosArr[i];
            this.turnItemTweenPosArr[i].to = this.turnItemTweenToPosArr[i];
            this.turnItemTweenPosArr[i].ResetToBeginning();
            this.turnItemTweenPosArr[i].enabled = true;
            this.turnItemTweenPosArr[i].tweenFactor = 0;
            this.turnItemTweenPosArr[i].duration = 0.2f;
            this.turnItemTweenPosArr[i].PlayForward();
        }

        // The return leg starts 0.3 seconds later, and bFlopEffectRunning is cleared right after
        // it starts, without waiting for it to finish.
        yield return new WaitForSeconds(0.3f);
        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            this.turnItemTweenPosArr[i].from = this.turnItemTweenToPosArr[i];
            this.turnItemTweenPosArr[i].to = this.turnItemTweenFromPosArr[i];
            this.turnItemTweenPosArr[i].ResetToBeginning();
            this.turnItemTweenPosArr[i].enabled = true;
            this.turnItemTweenPosArr[i].tweenFactor = 0;
            this.turnItemTweenPosArr[i].duration = 0.2f;
            this.turnItemTweenPosArr[i].PlayForward();

        }

        this.bFlopEffectRunning = false;
    }

    /// <summary>
    /// Starts a round: it blocks the buttons, decides the layout, finds the big-prize cell, clears
    /// all per-round lists and counters and uploads the layout for a new round. showReward is what
    /// enables the buttons again.
    /// </summary>
    public void startToFlop(bool playFlopEffect = true)
    {
        Utils.FindChildByType<GameObject>(this.transform, "Img_bgWhenDraw").SetActive(true);
        // Called before the flip coroutine starts, because resetEffect stops every coroutine on
        // this component.
        this.resetEffect(false);

        if (playFlopEffect)
        {
            StartCoroutine(this.onPlayTurnToFlopEffect());
        }

        this.Btn_draw.isEnabled = false;
        this.Btn_addProp.isEnabled = false;
        this.Btn_gift.isEnabled = false;

        if (Proxy.luckV2Proxy.LuckCommonAstrologyInfo.Processing)
        {
            //恢复客户端上次上传的物品怪序列
            List<int> savedDropIdArr = new List<int>();
            // Only the first segment of ClientInfo, the saved drop id order, is read here; show
            // replays the picks afterwards.
            string[] dropIdStrArr = Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ClientInfo.Split(';')[0].Split(',');
            for (int i = 0; i < dropIdStrArr.Length; ++i)
            {
                savedDropIdArr.Add(Utils.ConvertStrToInt(dropIdStrArr[i]));
            }

            // A saved order is applied only if it has exactly one id per cell; otherwise the
            // current order is kept.
            if (savedDropIdArr.Count == this.nDrawCellCnt)
            {
                this.turnItemDropIdArr.Clear();
                this.turnItemDropIdArr.AddRange(savedDropIdArr);
            }
        }
        else
        {
            // The shuffled result is copied back into the same list object that the rest of the
            // class holds.
            List<int> randDropIdArr = Utils.RandomSortList<int>(this.turnItemDropIdArr);
            this.turnItemDropIdArr.Clear();
            this.turnItemDropIdArr.AddRange(randDropIdArr);
        }

        // Takes the first special drop in the new order.
        for (int i = 0; i < this.turnItemDropIdArr.Count; ++i)
        {
            if (BaseData.DropBaseMap[this.turnItemDropIdArr[i]].IsSpecial == 1)
            {
                this.nSpeicalPosIndex = i;
                break;
            }
        }

        // Test data: normal drops 200000, 200001, then 200003 or, when Txt_isBigAward reads 1, an
        // extra 200011 set as the special drop, then 200002. The special card is then moved to the
        // forced test position.
        if (this.bUseTest)
        {
            Proxy.luckV2Proxy.NormalCommonItemDropArr = new List<CommonItemDrop>();
            Proxy.luckV2Proxy.LuckCommonAstrologyInfo = new CommonAstrologyInfo();

            CommonItemDrop itemDrop = new CommonItemDrop();
            itemDrop.DropId = 200000;
            Proxy.luckV2Proxy.NormalCommonItemDropArr.Add(itemDrop);
            Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Add(itemDrop);

            itemDrop = new CommonItemDrop();
            itemDrop.DropId = 200001;
            Proxy.luckV2Proxy.NormalCommonItemDropArr.Add(itemDrop);
            Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Add(itemDrop);

            if (Utils.ConvertStrToInt(this.Txt_isBigAward.text) == 1)
            {
                itemDrop = new CommonItemDrop();
                itemDrop.DropId = 200011;
                Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Add(itemDrop);
                Proxy.luckV2Proxy.SpecialCommonItemDrop = itemDrop;
            }
            else
            {
                itemDrop = new CommonItemDrop();
                itemDrop.DropId = 200003;
                Proxy.luckV2Proxy.NormalCommonItemDropArr.Add(itemDrop);
                Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Add(itemDrop);
            }

            itemDrop = new CommonItemDrop();
            itemDrop.DropId = 200002;
            Proxy.luckV2Proxy.NormalCommonItemDropArr.Add(itemDrop);
            Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Add(itemDrop);

            // DrawCommonItemDropArr and NormalCommonItemDropArr now refer to the same list, so an
            // Insert in drawPosAct changes both.
            Proxy.luckV2Proxy.DrawCommonItemDropArr = Proxy.luckV2Proxy.NormalCommonItemDropArr;

            this.exchangeTurnItemDropIdByPos(Utils.ConvertStrToInt(this.Txt_specialPos.text), this.nSpeicalPosIndex);
            this.nSpeicalPosIndex = Utils.ConvertStrToInt(this.Txt_specialPos.text);
        }

        this.nHadDrawTimes = 0;
        this.hadLightColArr.Clear();
        this.hadLightRowArr.Clear();
        this.remainUnLightPosArr.Clear();
        this.hadDrawPosArr.Clear();
        this.intersectionPosArr.Clear();
        // remainUnLightPosArr starts as every cell except the big prize, meaning the unlit cells
        // the prize may still be moved to; the lit-candidate list is cleared next.
        for (int i = 0; i < this.nDrawCellCnt; ++i)
        {
            if (i != this.nSpeicalPosIndex)
            {
                this.remainUnLightPosArr.Add(i);
            }
        }
        this.remainHadLightPosArr.Clear();

        this.bServerHadBigAwardSign = false;
        // The flag is set when any ItemList entry except the last has the special drop id; the
        // last entry is not checked.
        for (int i = 0; i < Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList.Count - 1; ++i)
        {
            if (Proxy.luckV2Proxy.LuckCommonAstrologyInfo.ItemList[i].DropId == this.nSpecialDropId)
            {
                this.bServerHadBigAwardSign = true;
                break;
            }
        }

        this.bHadDrawBigAward = false;

        this.draw1LeftPosCnt = 0;
        this.draw2LeftPosCnt = 0;
        this.draw1RightPosCnt = 0;
        this.draw2RightPosCnt = 0;
        this.draw1UpPosCnt = 0;
        this.draw2UpPosCnt = 0;
        this.draw1DownPosCnt = 0;
        this.draw2DownPosCnt = 0;

        // The pick counter label shows 1 for the first pick.
        this.updateSelectIndex(this.nHadDrawTimes + 1);

        if (this.bUseTest)
        {
            Debug.Log("大奖位置:" + this.nSpeicalPosIndex.ToString());
            this.Txt_specialPos.text = this.nSpeicalPosIndex.ToString();
        }
        if (this.bTestBigAwardPos)
        {
            this.Txt_bigAwardPosTest.text = string.Format("大奖位置:{0},{1}", this.nSpeicalPosIndex, this.bServerHadBigAwardSign ? "真" : "假");
        }

        // Only a new round uploads its layout here; a resumed round's layout already came from the
        // server.
        if (!Proxy.luckV2Proxy.LuckCommonAstrologyInfo.Processing)
        {
            this.sendClientInfoToServer();
        }
    }

    /// <summary>
    /// Swaps the drop ids of two cells; equal positions leave the list unchanged.
    /// </summary>
    private void exchangeTurnItemDropIdByPos(int nFromPos, int nToPos)
    {
        int tmpId = this.turnItemDropIdArr[nFromPos];
        this.turnItemDropIdArr[nFromPos] = this.turnItemDropIdArr[nToPos];
        this.turnItemDropIdArr[nToPos] = tmpId;
    }
    /// <summary>
    /// Swaps the cells holding two drop ids. The last match of each is used, and an id not found
    /// counts as position 0.
    /// </summary>
    private void exchangeTurnItemDropIdByDropId(int nFromDropId, int nToDropId)
    {
        int fromPos = 0, toPos = 0;
        for (int i = 0; i < this.turnItemDropIdArr.Count; ++i)
        {
            if (this.turnItemDropIdArr[i] == nFromDropId)
            {
                fromPos = i;
            }

            if (this.turnItemDropIdArr[i] == nToDropId)
            {
                toPos = i;
            }
        }

        this.exchangeTurnItemDropIdByPos(fromPos, toPos);
    }

    /// <summary>
    /// Turns one card from back to face: the back rotates to -90°, then after 0.2 seconds the face
    /// is refilled from the current drop id and rotates in from -90°, and its tween is disabled at
    /// 0.4 seconds.
    /// </summary>
    void cardTurnFront(int pos)
    {
        this.turnItemRewardFrontArr[pos].gameObject.SetActive(false);
        this.turnItemRewardFrontArr[pos].enabled = false;
        this.turnItemRewardBackArr[pos].gameObject.SetActive(true);
        this.turnItemRewardBackArr[pos].from = new Vector3(0, 0, 0);
        this.turnItemRewardBackArr[pos].to = new Vector3(0, -90, 0);
        this.turnItemRewardBackArr[pos].ResetToBeginning();
        this.turnItemRewardBackArr[pos].duration = 0.2f;
        this.turnItemRewardBackArr[pos].enabled = true;
        this.turnItemRewardFrontArr[pos].PlayForward();

        StartCoroutine(Utils.callFuncAfterDelayTime(0.2f, new Utils.CallFunc(() =>
        {
            this.updatePerTurnItemRewardItem(pos);

            this.turnItemRewardBackArr[pos].gameObject.SetActive(false);
            this.turnItemRewardBackArr[pos].enabled = false;
            this.turnItemRewardFrontArr[pos].gameObject.SetActive(true);
            this.turnItemRewardFrontArr[pos].from = new Vector3(0, -90, 0);
            this.turnItemRewardFrontArr[pos].to = new Vector3(0, 0, 0);
            this.turnItemRewardFrontArr[pos].ResetToBeginning();
            this.turnItemRewardFrontArr[pos].duration = 0.2f;
            this.turnItemRewardFrontArr[pos].enabled = true;
            this.turnItemRewardFrontArr[pos].PlayForward();
        })));

        StartCoroutine(Utils.callFuncAfterDelayTime(0.4f, new Utils.CallFunc(() =>
        {
            this.turnItemRewardFrontArr[pos].enabled = false;
        })));

    }
    /// <summary>
    /// Handles one pick: it rejects repeats and picks after the third, runs the lighting rules,
    /// puts the server's drop for this pick into the chosen cell, then either ends the round or
    /// updates the beams and uploads progress. It finishes by lighting the cell's glow.
    /// </summary>
    void handlerFlop(int drawPos)
    {
        //已经翻过3次或当前位置已经翻过时不处理
        if (this.hadDrawThirdTimesCon()
            || this.hadDrawPosArr.Contains(drawPos))
        {
            return;
        }

        // The pick number is counted before the rules run, so the rules see 1, 2 or 3.
        ++this.nHadDrawTimes;

        this.hadDrawPosArr.Add(drawPos);

        // A picked cell stops being a place the big prize can be moved to.
        for (int i = this.remainUnLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.remainUnLightPosArr[i] == drawPos)
            {
                this.remainUnLightPosArr.RemoveAt(i);
            }
        }

        for (int i = this.remainHadLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.remainHadLightPosArr[i] == drawPos)
            {
                this.remainHadLightPosArr.RemoveAt(i);
            }
        }

        //抽中的位置本身点亮过
        if (this.hadDrawLightColOrRowCon(drawPos))
        {
            // A pick in an already-lit row or column always runs the rules.
            this.drawPosAct(drawPos);

        }
        //当前并不是点亮过的列本身，并且有大奖标记
        else if (this.bServerHadBigAwardCon())
        {
            //判断是否为第一次，不是第一次则还要判断第二次已点亮过的列行和第一次点亮过的行或列是否相同，
            if (this.hadDrawSecondTimeCon())
            {
                // Reached only on the third pick with the server flag set and an unlit cell. The
                // rules run only if the prize was already won or this cell holds it; otherwise no
                // line or candidate list changes.
                if (this.bHadDrawBigAwardCon() || this.nSpeicalPosIndex == drawPos)
                {
                    this.drawPosAct(drawPos);
                }
            }
            else
            {
                // First and second picks with the server flag set always run the rules.
                this.drawPosAct(drawPos);
            }
        }
        //没有大奖标记
        else
        {
            this.drawPosAct(drawPos);
        }

        //交换玩家翻过位置与之前第三选应该翻开的位置的turnItem物品怪;
        this.exchangeTurnItemDropIdByDropId(Proxy.luckV2Proxy.DrawCommonItemDropArr[this.nHadDrawTimes - 1].DropId, this.turnItemDropIdArr[drawPos]);


        // The swap just above moves the server's drop for this pick, entry nHadDrawTimes - 1 of
        // DrawCommonItemDropArr, into the picked cell. For example, if that drop 200004 sits at
        // cell 7 and cell 2 was picked, their ids trade places.
        if (this.nHadDrawTimes == 3)
        {
            if (this.bUseTest)
            {
                this.showReward();
            }
            else
            {
                // The third pick asks for the award with 1 when the big prize was won this round
                // and 2 otherwise.
                if (this.bHadDrawBigAward)       //需要发大奖点击位置
                {
                    new AstrologyAwardRqst(1).send();
                }
                else
                {
                    new AstrologyAwardRqst(2).send();
                }
            }
        }
        else
        {
            this.updateSelectIndex(this.nHadDrawTimes + 1);
            // Beams are recomputed only when both the row and the column of this pick are lit.
            // Otherwise the counts recorded for this pick number keep their earlier values, which
            // startToFlop set to zero.
            if (this.hadLightRowArr.Contains(this.posToHorLineDic[drawPos]) && this.hadLightColArr.Contains(this.posToVerLineDic[drawPos]))
            {
                int nHopPos = this.posToHorLineDic[drawPos];
                int nVerPos = this.posToVerLineDic[drawPos];

                List<int> leftPosArr = new List<int>();
                List<int> rightPosArr = new List<int>();
                List<int> upPosArr = new List<int>();
                List<int> downPosArr = new List<int>();

                for (int i = 0; i < this.nDrawCellCnt; ++i)
                {
                    if (i == drawPos)
                    {
                        continue;
                    }

                    if (this.posToHorLineDic[i] == nHopPos)    //相交
                    {
                        // In a row-major grid a larger index in the same row lies to the right and
                        // in the same column lies below. For example, pick 5 gets left [4], right
                        // [6, 7], up [1] and down [9].
                        if (i > drawPos)
                        {
                            rightPosArr.Add(i);
                        }
                        else
                        {
                            leftPosArr.Add(i);
                        }
                    }
                    else if (this.posToVerLineDic[i] == nVerPos)
                    {
                        if (i > drawPos)
                        {
                            downPosArr.Add(i);
                        }
                        else
                        {
                            upPosArr.Add(i);
                        }
                    }
                }

                if (this.nHadDrawTimes == 1)
                {
                    this.draw1LeftPosCnt = leftPosArr.Count;
                    this.draw1RightPosCnt = rightPosArr.Count;
                    this.draw1UpPosCnt = upPosArr.Count;
                    this.draw1DownPosCnt = downPosArr.Count;
                }
                else if (this.nHadDrawTimes == 2)
                {
                    this.draw2LeftPosCnt = leftPosArr.Count;
                    this.draw2RightPosCnt = rightPosArr.Count;
                    this.draw2UpPosCnt = upPosArr.Count;
                    this.draw2DownPosCnt = downPosArr.Count;
                }
            }

            // Both running beams are stopped so each can restart with its current counts.
            if (this.playTransmitEffectRepeat1 != null)
            {
                StopCoroutine(this.playTransmitEffectRepeat1);
            }

            if (this.playTransmitEffectRepeat2 != null)
            {
                StopCoroutine(this.playTransmitEffectRepeat2);
            }

            if (this.draw1LeftPosCnt != 0 || this.draw1RightPosCnt != 0 || this.draw1UpPosCnt != 0 || this.draw1DownPosCnt != 0)
            {
                this.playTransmitEffectRepeat1 = StartCoroutine(this.onPlayTransmitEffectRepeat1(this.hadDrawPosArr[0], this.draw1RightPosCnt, this.draw1LeftPosCnt, this.draw1UpPosCnt, this.draw1DownPosCnt));
            }
            if (this.draw2LeftPosCnt != 0 || this.draw2RightPosCnt != 0 || this.draw2UpPosCnt != 0 || this.draw2DownPosCnt != 0)
            {
                // The second pick's beam runs the same repeating coroutine with its own cell and
                // counts, and its handle is kept in playTransmitEffectRepeat2.
                this.playTransmitEffectRepeat2 = StartCoroutine(this.onPlayTransmitEffectRepeat1(this.hadDrawPosArr[1], this.draw2RightPosCnt, this.draw2LeftPosCnt, this.draw2UpPosCnt, this.draw2DownPosCnt));
            }

            // Uploads the layout after the swap together with the picks so far, so a reopened view
            // can resume from them.
            this.sendClientInfoToServer();
        }

        // The glow follows the big-prize cell first, then the tier of the drop now in the cell,
        // which after the swap is the server's drop for this pick.
        string spriteName = "Img_glow1";
        if (drawPos == this.nSpeicalPosIndex)
        {
            spriteName = "Img_glow4";
        }
        else if (this.lowQualityDropIdArr.Contains(this.turnItemDropIdArr[drawPos]))
        {
            spriteName = "Img_glow1";
        }
        else if (this.middleQualityDropIdArr.Contains(this.turnItemDropIdArr[drawPos]))
        {
            spriteName = "Img_glow2";
        }
        else if (this.highQualityDropIdArr.Contains(this.turnItemDropIdArr[drawPos]))
        {
            spriteName = "Img_glow3";
        }
        this.Img_glowTweenAlphaArr[drawPos].gameObject.GetComponent<UISprite>().spriteName = spriteName;
        this.Img_glowTweenAlphaArr[drawPos].gameObject.SetActive(true);
        this.Img_glowTweenAlphaArr[drawPos].enabled = true;
    }

    /// <summary>
    /// Ends a round visually. It keeps the glows, turns the picks face up 0.2 seconds apart, shows
    /// the slow reward tip and enables the buttons again at 1 second, and turns the other cards
    /// face up at 2.4 seconds.
    /// </summary>
    public void showReward()
    {
        // Called first, so the coroutines started below are not stopped by its StopAllCoroutines.
        this.resetEffect(true);

        this.Txt_selectIndexBg.SetActive(false);
        for (int i = 0; i < this.hadDrawPosArr.Count; ++i)
        {
            // The index is copied so each delayed call turns its own pick.
            int index = i;
            StartCoroutine(Utils.callFuncAfterDelayTime(i * 0.2f, new Utils.CallFunc(() =>
            {
                this.cardTurnFront(this.hadDrawPosArr[index]);
            })));
        }

        StartCoroutine(Utils.callFuncAfterDelayTime(1, new Utils.CallFunc(() =>
        {
            Proxy.slowRewardTipProxy.show();
            this.Btn_draw.isEnabled = true;
            this.Btn_addProp.isEnabled = true;
            this.Btn_gift.isEnabled = true;
        })));

        StartCoroutine(Utils.callFuncAfterDelayTime(2.4f, new Utils.CallFunc(() =>
        {
            for (int i = 0; i < this.nDrawCellCnt; ++i)
            {
                if (!this.hadDrawPosArr.Contains(i))
                {
                    cardTurnFront(i);
                }
            }
        })));

        Utils.FindChildByType<GameObject>(this.transform, "Img_bgWhenDraw").SetActive(false);
    }

    /// <summary>
    /// Decides what a pick does about the big prize. With the server flag set, picking its cell
    /// wins it; without the flag, the prize moves away before the line rules in bHadSpeicalAct run.
    /// Other cells go straight to those rules.
    /// </summary>
    void drawPosAct(int drawPos)
    {
        //抽中的位置是大奖位置
        if (this.hadDrawSpecialPosCon(drawPos))
        {
            //服务端下发中有大奖标记
            if (this.bServerHadBigAwardCon())
            {
                // Inserting the special drop at index nHadDrawTimes - 1 pushes the later server
                // drops back one place, so the swap in handlerFlop puts the special drop into this
                // cell.
                this.bHadDrawBigAward = true;
                //可以点亮
                this.lightTheRowAndColAct(drawPos);
                //替换当前抽到的行列到下发的第三次位置
                Proxy.luckV2Proxy.DrawCommonItemDropArr.Insert(this.nHadDrawTimes - 1, Proxy.luckV2Proxy.SpecialCommonItemDrop);
            }
            //下发中没有大奖标记
            else
            {
                //玩家当前位置已经点亮过
                if (this.hadRowOrColLightCon(drawPos))
                {
                    // Without the flag the prize cannot stay where it was picked: it moves to a
                    // lit candidate when this cell's line is lit, otherwise to an unlit one, and
                    // the line rules then run against its new cell.
                    this.randSpecialPosInnerHadLightPosArrAct();
                }
                //玩家选择的当前位置并没有点亮过
                else
                {
                    this.randSpeicalPosInnerUnLightPosArrAct();
                }
                this.bHadSpeicalAct(drawPos);
            }
        }
        //抽中的位置并不是大奖位置
        else
        {
            this.bHadSpeicalAct(drawPos);
        }
    }
    /// <summary>
    /// Lights this pick's row and column when the big-prize cell shares one of them; otherwise it
    /// removes those lines from every candidate list.
    /// </summary>
    void bHadSpeicalAct(int drawPos)
    {
        //判断大奖位置是否和玩家选择的位置在同一行或同一列
        if (this.hadSpecailInRowOrColCon(drawPos))
        {
            if (this.bHadDrawBigAwardCon())
            {
                this.lightTheRowAndColAct(drawPos);
            }
            else if (this.bSecondDrawCon())
            {
                if (this.bInFirstDrawPosColCon(drawPos))      //是首次翻开位置的同列
                {
                    if (this.bFirstDrawPosRowOrColLightCon() && !this.bServerHadBigAwardSign)     //并且首次翻开的列或行已经被亮过
                    {
                        // On the second pick, in the first pick's column, with the first pick's
                        // lines lit and no server flag, the prize moves into the first pick's row.
                        // That new cell can share neither line with this pick, because the only
                        // such cell is the first pick itself, so the recursive call takes the else
                        // branch.
                        this.randSpecialToFirstDrawPosRow();
                        this.bHadSpeicalAct(drawPos);
                    }
                    else
                    {
                        this.lightTheRowAndColAct(drawPos);
                    }
                }
                else
                {
                    this.lightTheRowAndColAct(drawPos);
                }
            }
            else
            {
                this.lightTheRowAndColAct(drawPos);
            }
        }
        else
        {
            // The prize is not in either line, so every cell of this row and column stops being a
            // candidate.
            this.removeRowOrColFromRemainUnLightPosArrAct(this.posToHorLineDic[drawPos], this.posToVerLineDic[drawPos]);
        }
    }

    bool hadDrawThirdTimesCon()
    {
        // True once three picks are counted; handlerFlop then rejects further picks.
        return this.nHadDrawTimes >= 3;
    }
    bool hadDrawSecondTimeCon()
    {
        // nHadDrawTimes never exceeds 3, so this is true only during the third pick.
        return this.nHadDrawTimes > 2;
    }
    bool bHadDrawBigAwardCon()
    {
        return this.bHadDrawBigAward;
    }
    bool hadDrawLightColOrRowCon(int drawPos)
    {
        int nHopPos = this.posToHorLineDic[drawPos];
        int nVerPos = this.posToVerLineDic[drawPos];
        // Gives the same result as hadRowOrColLightCon.
        return this.hadLightColArr.Contains(nVerPos) || this.hadLightRowArr.Contains(nHopPos);
    }
    bool bServerHadBigAwardCon()
    {
        return this.bServerHadBigAwardSign;
    }
    bool hadDrawSpecialPosCon(int drawPos)
    {
        return this.nSpeicalPosIndex == drawPos;
    }
    bool hadSpecailInRowOrColCon(int drawPos)
    {
        int nDrawHop = this.posToHorLineDic[drawPos];
        int nDrawVer = this.posToVerLineDic[drawPos];
        // Compares against where the prize sits now, which may already have moved in this pick.
        int nSpeicialHop = this.posToHorLineDic[this.nSpeicalPosIndex];
        int nSpecialVer = this.posToVerLineDic[this.nSpeicalPosIndex];
        return nDrawHop == nSpeicialHop || nDrawVer == nSpecialVer;
    }
    bool hadRowOrColLightCon(int drawPos)
    {
        int nDrawHop = this.posToHorLineDic[drawPos];
        int nDrawVer = this.posToVerLineDic[drawPos];

        return this.hadLightRowArr.Contains(nDrawHop) || this.hadLightColArr.Contains(nDrawVer);
    }
    bool bSecondDrawCon()
    {
        // True during the second pick.
        return this.nHadDrawTimes == 2;
    }
    bool bInFirstDrawPosColCon(int drawPos)
    {
        // Uses hadDrawPosArr[0], so it needs at least one recorded pick, which handlerFlop ensures
        // before any rule runs.
        int firstVerPos = this.posToVerLineDic[this.hadDrawPosArr[0]];
        int drawPosVerPos = this.posToVerLineDic[drawPos];

        return firstVerPos == drawPosVerPos;
    }
    bool bFirstDrawPosRowOrColLightCon()
    {
        int firstHopPos = this.posToHorLineDic[this.hadDrawPosArr[0]];
        int firstVerPos = this.posToVerLineDic[this.hadDrawPosArr[0]];
        return this.hadLightRowArr.Contains(firstHopPos) || this.hadLightColArr.Contains(firstVerPos);
    }

    /// <summary>
    /// Removes every cell lying in the given row or column from the unlit list, the lit list and
    /// the burst list; the cells are matched by position, not by index.
    /// </summary>
    void removeRowOrColFromRemainUnLightPosArrAct(int row, int col)
    {
        for (int i = this.remainUnLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.posToHorLineDic[this.remainUnLightPosArr[i]] == row || this.posToVerLineDic[this.remainUnLightPosArr[i]] == col)
            {
                this.remainUnLightPosArr.RemoveAt(i);
            }
        }

        for (int i = this.remainHadLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.posToHorLineDic[this.remainHadLightPosArr[i]] == row || this.posToVerLineDic[this.remainHadLightPosArr[i]] == col)
            {
                this.remainHadLightPosArr.RemoveAt(i);
            }
        }

        for (int i = this.intersectionPosArr.Count - 1; i >= 0; --i)
        {
            if (this.posToHorLineDic[this.intersectionPosArr[i]] == row || this.posToVerLineDic[this.intersectionPosArr[i]] == col)
            {
                this.intersectionPosArr.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// Moves the prize to a uniformly random unlit candidate, removes that cell from the list and
    /// swaps the special drop id into it, so the layout always shows the prize where
    /// nSpeicalPosIndex points.
    /// </summary>
    void randSpeicalPosInnerUnLightPosArrAct()
    {
        int oldPos = this.nSpeicalPosIndex;

        // The int overload of Random.Range excludes its upper bound, so any index in the list can
        // be chosen; the list must not be empty.
        this.nSpeicalPosIndex = this.remainUnLightPosArr[UnityEngine.Random.Range(0, this.remainUnLightPosArr.Count)];

        //从位置队列中除去选中大奖的位置
        for (int i = this.remainUnLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.remainUnLightPosArr[i] == this.nSpeicalPosIndex)
            {
                this.remainUnLightPosArr.RemoveAt(i);
            }
        }

        this.exchangeTurnItemDropIdByPos(oldPos, this.nSpeicalPosIndex);
        if(this.bUseTest)
        {
            Debug.Log("大奖位置:" + this.nSpeicalPosIndex.ToString());
            this.Txt_specialPos.text = this.nSpeicalPosIndex.ToString();
        }
        if(this.bTestBigAwardPos)
        {
            this.Txt_bigAwardPosTest.text = string.Format("大奖位置:{0},{1}", this.nSpeicalPosIndex, this.bServerHadBigAwardSign ? "真" : "假");
        }
    }
    /// <summary>
    /// Same as randSpeicalPosInnerUnLightPosArrAct but draws from the lit candidates.
    /// </summary>
    void randSpecialPosInnerHadLightPosArrAct()
    {
        int oldPos = this.nSpeicalPosIndex;

        this.nSpeicalPosIndex = this.remainHadLightPosArr[UnityEngine.Random.Range(0, this.remainHadLightPosArr.Count)];

        //从重新随机到的位置队列中除去选中大奖的位置
        for (int i = this.remainHadLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.remainHadLightPosArr[i] == this.nSpeicalPosIndex)
            {
                this.remainHadLightPosArr.RemoveAt(i);
            }
        }

        this.exchangeTurnItemDropIdByPos(oldPos, this.nSpeicalPosIndex);
        if (this.bUseTest)
        {
            Debug.Log("大奖位置:" + this.nSpeicalPosIndex.ToString());
            this.Txt_specialPos.text = this.nSpeicalPosIndex.ToString();
        }
        if (this.bTestBigAwardPos)
        {
            this.Txt_bigAwardPosTest.text = string.Format("大奖位置:{0},{1}", this.nSpeicalPosIndex, this.bServerHadBigAwardSign ? "真" : "假");
        }
    }
    /// <summary>
    /// Lights the pick's row and column and narrows where the prize may be moved. The first
    /// lighting, or any call with no lit candidates left, moves the unlit cells of these lines into
    /// the lit list. Later calls keep only the lit candidates that also lie on these lines.
    /// </summary>
    void lightTheRowAndColAct(int drawPos)
    {
        int nHopPos = this.posToHorLineDic[drawPos];
        int nVerPos = this.posToVerLineDic[drawPos];

        //第一次
        if (this.remainHadLightPosArr.Count == 0)
        {
            // For example, with first pick 5 and the prize at 6, the unlit cells on row 2 or
            // column 2 found from the end are 9, 7, 4 and 1. The lit list becomes [9, 7, 4, 1] and
            // the burst list [9, 7, 4, 1, 6].
            for (int i = this.remainUnLightPosArr.Count - 1; i >= 0; --i)
            {
                if (this.posToHorLineDic[this.remainUnLightPosArr[i]] == nHopPos ||
                    this.posToVerLineDic[this.remainUnLightPosArr[i]] == nVerPos)
                {
                    int tmpPos = this.remainUnLightPosArr[i];
                    this.remainUnLightPosArr.RemoveAt(i);

                    // Picked cells never become lit candidates.
                    if (!this.remainHadLightPosArr.Contains(tmpPos) && !this.hadDrawPosArr.Contains(tmpPos))
                    {
                        this.remainHadLightPosArr.Add(tmpPos);
                    }
                }
            }

            // The prize cell is added to the bursts even though it is never a candidate itself.
            this.intersectionPosArr.Clear();
            this.intersectionPosArr.AddRange(this.remainHadLightPosArr);
            if(!this.intersectionPosArr.Contains(this.nSpeicalPosIndex))
            {
                this.intersectionPosArr.Add(this.nSpeicalPosIndex);
            }
        }
        //不是第一次翻点击
        else
        {
            //记录本行或列所有的位置
            List<int> posArr = new List<int>();
            // Continuing the example, a second pick 4 gives lines {0, 4, 5, 6, 7, 8}. The lit list
            // [9, 7, 1] (4 was removed when picked) narrows to [7], and the burst list becomes [7,
            // 6].
            List<int> redetermineArr = new List<int>();
            for (int i = 0; i < this.nDrawCellCnt; ++i)
            {
                if (this.posToHorLineDic[i] == nHopPos || this.posToVerLineDic[i] == nVerPos)
                {
                    posArr.Add(i);
                }
            }

            //从未点亮列表中移除相关位置
            for (int i = this.remainUnLightPosArr.Count - 1; i >= 0; --i)
            {
                for (int j = 0; j < posArr.Count; ++j)
                {
                    if (this.remainUnLightPosArr[i] == posArr[j])
                    {
                        this.remainUnLightPosArr.RemoveAt(i);
                        break;
                    }
                }
            }
            for (int i = 0; i < this.remainHadLightPosArr.Count; ++i)
            {
                for (int j = 0; j < posArr.Count; ++j)
                {
                    if (this.remainHadLightPosArr[i] == posArr[j])
                    {
                        redetermineArr.Add(this.remainHadLightPosArr[i]);
                    }
                }
            }

            // Replaces the lit candidates with their overlap with these lines, so their number can
            // only shrink here.
            this.remainHadLightPosArr.Clear();
            this.remainHadLightPosArr.AddRange(redetermineArr);

            this.intersectionPosArr.Clear();
            this.intersectionPosArr.AddRange(redetermineArr);
            if (!this.intersectionPosArr.Contains(this.nSpeicalPosIndex))
            {
                this.intersectionPosArr.Add(this.nSpeicalPosIndex);
            }
        }

        // These lines are recorded only after the candidate lists change, so the checks above see
        // the earlier lit state.
        this.hadLightRowArr.Add(nHopPos);
        this.hadLightColArr.Add(nVerPos);

    }
    /// <summary>
    /// Moves the prize to a random lit candidate in the first pick's row, removes it from the lit
    /// list and swaps the special drop id into it. At least one such candidate must exist, because
    /// the chosen index is used directly.
    /// </summary>
    void randSpecialToFirstDrawPosRow()
    {
        int oldPos = this.nSpeicalPosIndex;

        int firstHopPos = this.posToHorLineDic[this.hadDrawPosArr[0]];
        List<int> redetermineArr = new List<int>();
        for (int i = 0; i < this.remainHadLightPosArr.Count; ++i)
        {
            if (firstHopPos == this.posToHorLineDic[this.remainHadLightPosArr[i]])
            {
                redetermineArr.Add(this.remainHadLightPosArr[i]);
            }
        }

        this.nSpeicalPosIndex = redetermineArr[UnityEngine.Random.Range(0, redetermineArr.Count)];
        for (int i = this.remainHadLightPosArr.Count - 1; i >= 0; --i)
        {
            if (this.remainHadLightPosArr[i] == this.nSpeicalPosIndex)
            {
                this.remainHadLightPosArr.RemoveAt(i);
            }
        }

        this.exchangeTurnItemDropIdByPos(oldPos, this.nSpeicalPosIndex);
        if (this.bUseTest)
        {
            Debug.Log("大奖位置:" + this.nSpeicalPosIndex.ToString());
            this.Txt_specialPos.text = this.nSpeicalPosIndex.ToString();
        }
        if (this.bTestBigAwardPos)
        {
            this.Txt_bigAwardPosTest.text = string.Format("大奖位置:{0},{1}", this.nSpeicalPosIndex, this.bServerHadBigAwardSign ? "真" : "假");
        }
    }

    /// <summary>
    /// Shows the number of the next pick and plays the label's scale tween forward; the label stays
    /// visible until showReward hides it.
    /// </summary>
    void updateSelectIndex(int times)
    {
        this.Txt_selectIndex.text = times.ToString();

        TweenScale tweenScale = this.Txt_selectIndex.GetComponent<TweenScale>();
        tweenScale.PlayForward();
        this.Txt_selectIndexBg.SetActive(true);
    }

    void OnEnable()
    {
        // The Timing listener is added while the view is enabled and removed when it is disabled,
        // so the countdowns only tick while the view is active.
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming), 0);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming));
    }

    /// <summary>
    /// Both countdowns refresh on each Timing event.
    /// </summary>
    private void onTiming(GameEventArgs e)
    {
        this.updateFreeTime();
        this.updateResetTime();
    }
    /// <summary>
    /// Refreshes the draw cost label and, when no free draw is left, the time until the next one.
    /// </summary>
    void updateFreeTime()
    {
        if(Proxy.luckV2Proxy.FreeTimes <= 0)
        {
            // Once the stored reset time has passed with no free draws, the next reset is set to
            // now plus the second comma field of config entry 96 times 60. The free count itself
            // is left at zero.
            if(Proxy.luckV2Proxy.NextResetTimeUnix <= Proxy.timeProxy.getTimestampNow())
            {
                Proxy.luckV2Proxy.FreeTimes = 0;
                Proxy.luckV2Proxy.NextResetTimeUnix = Proxy.timeProxy.getTimestampNow() + Utils.ConvertStrToInt(BaseData.VariableBaseMap[96].stringValue.Split(',')[1]) * 60;
            }
        }

        this.Txt_nextFreeTime.gameObject.SetActive(false);
        if (Proxy.luckV2Proxy.FreeTimes > 0)
        {
            this.Txt_drawNeedPropNum.text = "免费";
        }
        else
        {
            this.Txt_nextFreeTime.gameObject.SetActive(false);
            // The countdown is the stored reset time minus now, formatted by getTimeRemain.
            this.Txt_nextFreeTime.text = string.Format("距下次免费:{0}", Proxy.timeProxy.getTimeRemain(Proxy.luckV2Proxy.NextResetTimeUnix - Proxy.timeProxy.getTimestampNow()));
            this.Txt_nextFreeTime.gameObject.SetActive(true);

            // Shows owned item 11 over the amount needed per draw.
            this.Txt_drawNeedPropNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 11) + "/" + Proxy.luckV2Proxy.DrawNeedNum;
        }
    }
    /// <summary>
    /// Shows and counts down the reset time by one per Timing event; reaching exactly zero closes
    /// the view, and a value already at or below zero does nothing.
    /// </summary>
    void updateResetTime()
    {
        if(this.nResetReaminTime > 0)
        {            
            this.Txt_resetTime.text = Proxy.timeProxy.getTimeRemain(this.nResetReaminTime) + "）";
            --this.nResetReaminTime;

            if(this.nResetReaminTime == 0)
            {
                this.close();
            }
        }
    }
    /// <summary>
    /// Shows, for each of the three offers, either the owned marker or the exchange button. The
    /// button is enabled with its normal look when the cost is affordable, and disabled with its
    /// greyed look otherwise.
    /// </summary>
    public void updateExchangeHeroOrSkin()
    {
        for (int i = 0; i < 3; ++i)
        {
            BtnExchangeArr[i].SetActive(false);
            HadArr[i].SetActive(false);

            int modelId = this.commonItemArr[i].ItemId;
            if (this.commonItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                modelId = Model.userVo.getBaseSkinId(this.commonItemArr[i].ItemId);
            }

            // Ownership is checked by skin model id, using the same hero-to-base-skin rule as
            // init.
            bool bHad = Model.userVo.isSkinBuy(modelId);
            if (bHad)
            {
                HadArr[i].SetActive(true);
            }
            else
            {
                this.BtnExchangeArr[i].SetActive(true);
                GameObject normalObj = Utils.FindChild(this.BtnExchangeArr[i].transform, "normal").gameObject;
                GameObject disableObj = Utils.FindChild(this.BtnExchangeArr[i].transform, "disable").gameObject;
                normalObj.SetActive(false);
                disableObj.SetActive(false);

                // costItemEnough is called with false here only to read affordability.
                if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, this.exchangeNeedItemArr[i].ItemId, this.exchangeNeedItemArr[i].ItemNum, false))
                {
                    this.BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = true;
                    normalObj.SetActive(true);
                }
                else
                {
                    this.BtnExchangeArr[i].GetComponent<UIButton>().isEnabled = false;
                    disableObj.SetActive(true);
                }

                // Skipped for slots whose optional icon or label was not found in init.
                if (this.Img_needIconArr.Count > i && this.Img_needIconArr[i])
                {
                    this.Img_needIconArr[i].spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.ITEM, this.exchangeNeedItemArr[i].ItemId, false);
                }

                if (this.Txt_needNumArr.Count > i && this.Txt_needNumArr[i])
                {
                    this.Txt_needNumArr[i].text = this.exchangeNeedItemArr[i].ItemNum.ToString();
                }
            }
        }
    }

    public void updateExchangePropNum()
    {
        // Shows the owned count of item 202.
        this.Txt_exchangePropNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 202).ToString();
    }
    /// <summary>
    /// Hides the proxy and destroys this view's object, so a later show must create a new view.
    /// </summary>
    public void close()
    {
        Proxy.luckV2Proxy.hide();
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Uploads the layout and the picks so far, in the format show and startToFlop read back.
    /// </summary>
    void sendClientInfoToServer()
    {
        if(this.bUseTest)
        {
            return;
        }

        // For example, 12 drop ids and picks 5 and 9 give "id0,id1,…,id11;5,9"; with no picks yet
        // the string ends with the semicolon.
        string infoStr = string.Empty;
        for (int i = 0; i < this.turnItemDropIdArr.Count; ++i)
        {
            infoStr += this.turnItemDropIdArr[i] + (i != this.turnItemDropIdArr.Count - 1 ? "," : string.Empty);
        }

        infoStr += ";";

        for (int i = 0; i < this.hadDrawPosArr.Count; ++i)
        {
            infoStr += this.hadDrawPosArr[i] + (i != this.hadDrawPosArr.Count - 1 ? "," : string.Empty);
        }

        new AstrologySetInfoRqst(infoStr).send();
    }

    /// <summary>
    /// Gives the gift proxy the task list of the first entry of this activity before opening it.
    /// </summary>
    void handlerOpenBuyGiftPanel(GameObject obj)
    {
        Proxy.limitActivityCommonBuyGiftProxy.TaskList = Proxy.luckV2Proxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY].LimitActivityBaseDataArr[0].TaskList;
        Proxy.limitActivityCommonBuyGiftProxy.show();
    }

    /// <summary>
    /// Lights the gift button's red dot while either gift task has been taken fewer times than its
    /// limit.
    /// </summary>
    public void updateGiftBtnRed()
    {
        this.Img_giftBtnRed.gameObject.SetActive(false);
        if (Proxy.luckV2Proxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY].LimitActivityBaseDataArr[0].TaskList[1001001].takeNum < BaseData.EventTaskBaseMap[1001001].Limit ||
            Proxy.luckV2Proxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY].LimitActivityBaseDataArr[0].TaskList[1001002].takeNum < BaseData.EventTaskBaseMap[1001002].Limit)
        {
            this.Img_giftBtnRed.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the gift panel while either gift task is below its limit, using the same test as
    /// updateGiftBtnRed; otherwise it opens the exchange tip for item 11.
    /// </summary>
    void handlerAddDrawProp(GameObject obj)
    {
        if (Proxy.luckV2Proxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY].LimitActivityBaseDataArr[0].TaskList[1001001].takeNum < BaseData.EventTaskBaseMap[1001001].Limit ||
            Proxy.luckV2Proxy.SeriesLimitActivityBaseDataDic[FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY].LimitActivityBaseDataArr[0].TaskList[1001002].takeNum < BaseData.EventTaskBaseMap[1001002].Limit)
        {
            this.handlerOpenBuyGiftPanel(null);
        }
        else
        {
            Proxy.exchangeTipProxy.show(11);
        }
    }
}
