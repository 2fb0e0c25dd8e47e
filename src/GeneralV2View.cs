/*
 * Runs a limited-time draw screen for the LVBU_FESTIVAL feature: a set of reward cells, a gun that
 * swings and fires at the cell a draw lands on, and a hero model walking back and forth. A single
 * draw takes two clicks. The first click sends the draw request, and PlayCellOverTurn(drawId) then
 * reshuffles the cells around the drawn drop and starts the gun and hero loops. The second click
 * stops the swing, delays the slow-down until the predicted hero position lies outside the hit
 * window, and fires. Txt_start being active marks which click comes next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Its state is split three ways: the draw stage shown by Txt_start/Txt_end, the gun and hero
/// direction fields written by the two looping coroutines and read by onBtnShowList, and
/// nOnceDrawPosIndex, which links the reshuffle to the shot.
/// </summary>
public class GeneralV2View : LimitActivityBaseLayer
{
    private int nDrawCellCnt = 0;		// 转盘格子数量
    /// <summary>
    /// Written by updateTurnItemRewardItem after a reshuffle and passed as stopIndex to
    /// onBtnShowList by the second click of handlerDrawEvent; through that it indexes cellBgArr,
    /// gunRotateDegArr and the gunFire switch.
    /// </summary>
    private int nOnceDrawPosIndex = 0;	// 本次抽卡将停靠格子的位置
    
    private GameObject Txt_start;
    private GameObject Txt_end;
    private UIButton Btn_draw;
    private UIButton Btn_drawTen;
    private UIButton Btn_detail;
    
    private HeroModelItem heroModelItem;
    private TweenPosition heroModelTweenPosition;
    
    /// <summary>
    /// Filled in initSelf with exactly eight tweens, Img_propExchange1 to 8, which start hidden and
    /// disabled; PlayCellOverTurn slides each one in and out by 60 units.
    /// </summary>
    private List<TweenPosition> Img_propExchangeTweenPosArr;		// 道具飞转
    private GameObject Img_bullet;								// 炮弹
    private GameObject GB_GunHead;								// 炮台枪口
    private TweenRotation Img_gun;								// 炮台
    /// <summary>
    /// Both curves are read from the GeneralV2GunRotate component on the gun: the normal one for
    /// swings and origin turns, the slow one for the final approach to the stop angle.
    /// </summary>
    private AnimationCurve gunRotateNormal;
    private AnimationCurve gunRotateSlow;
    private UISpriteAnimation Effect_xuli;					    // 炮台蓄力动画
    private UISpriteAnimation Effect_fire;						// 炮口圆形爆炸
    private UISpriteAnimation Effect_boom;						// 大爆炸
    
    private UILabel Txt_remainTime;
    private UISprite LoadingB_wallBlood;
    private TweenLoopFill wallBloodTweenLoopFill;
    private UILabel Txt_wallBlood;
    private UISprite Img_giftBtnRed;
    private UILabel Txt_drawNeedPropNum;
    private UIButton Btn_exchangeSkin;
    private UIButton Btn_addDrawProp;
    
    private UIButton Btn_gift;
    
    private List<int> turnItemDropIdArr = new List<int>();
    private List<BaseRewardItem> rewardItmeArr = new List<BaseRewardItem>();
    private List<UISprite> cellBgArr = new List<UISprite>();
    /// <summary>
    /// Handle to the onBtnShowRepeat loop, so the second draw click can stop the gun swing alone
    /// while the hero loop keeps running.
    /// </summary>
    private Coroutine btnShowRepeatCoroutine;

    /// <summary>
    /// Set false when PlayCellOverTurn starts and true again when onBtnShowList starts; while
    /// false, handlerHideEvent does nothing, which also holds back the close triggered by an
    /// expired timer or the detail button.
    /// </summary>
    private bool bCanCloseWhenDraw = true;
    /// <summary>
    /// Written at the start of each half-swing by onBtnShowRepeat: 1 while turning from 0 toward
    /// -_maxGunRotateDeg, -1 on the way back; onBtnShowList uses it to keep turning the same way.
    /// </summary>
    private int gunMoveDir = 1;					// 枪移动方向 1向右，-1向左

    /// <summary>
    /// Stop angle in degrees about z for each cell index: entry 0 is 0 and each following entry is
    /// 5 degrees further negative. initSelf takes the absolute value of the last entry, 40, as the
    /// swing limit.
    /// </summary>
    private List<float> gunRotateDegArr = new List<float> { 0f, -5f, -10f, -15f, -20f, -25f, -30f, -35f, -40f };
    private int heroMoveDir = 1;				// 关羽移动方向 1向右，-1向左
    /// <summary>
    /// Hero x bounds for the hit window in onBtnShowList, read with a mirrored index (8 -
    /// stopIndex): a low cell index maps toward the right end near 0, a high one toward the left
    /// end near -480.
    /// </summary>
    private List<float> heroPosXArr = new List<float> { -480f, -430f, -370f, -315f, -260f, -200f, -145f, -90f, -30f };
    private float _heroMoveTime = 4f;			// 关羽移动总时间
    /// <summary>
    /// The tween in onHeroShowRepeat spans -_heroMoveLen to 0, so the walking speed works out to
    /// 480 / 4 = 120 units per second.
    /// </summary>
    private float _heroMoveLen = 480f;		// 关羽移动总距离
    /// <summary>
    /// Overwritten in initSelf from gunRotateDegArr, so this initializer only holds before that
    /// call.
    /// </summary>
    private float _maxGunRotateDeg = 40;		// 炮台旋转最大角度	
    private float _gunFireNeedTime1 = 0.4f;		// 炮台开炮时炮弹飞行时间
    private float _gunFireNeedTime2 = 0.5f;		// 炮台蓄力需时
    /// <summary>
    /// Base duration of the final slow turn; onBtnShowList adds whole half-seconds to it to dodge
    /// the hero.
    /// </summary>
    private float _gunSlowDownBaseTime = 1.2f;	// 炮台转盘减速需时

    private SkillDetailItem _skillDetailItem;

    /// <summary>
    /// Loads the LVBU_FESTIVAL data list into the base layer before base.show. It then fills the
    /// cells without targeting a draw and refreshes every label and button from current proxy data.
    /// The hero model plays its idle pose once it has loaded.
    /// </summary>
    public override void show()
    {
        init(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL].LimitActivityBaseDataArr, 0);
        base.show();
        // With bFirstEnter true the cells are only shuffled; no draw position is chosen, so
        // nOnceDrawPosIndex keeps its old value.
        updateTurnItemRewardItem(true, 0);
        updateRemainTime();
        updateWallBlood();
        updateGiftBtnRed();
        updateDrawNeedPropNum();
        updateLvBuSkin();
        
        HeroModelItemVo heroModelItemVo = new HeroModelItemVo(120, 31);  // 运行&&静态皮肤
        heroModelItem.show(heroModelItemVo, delegate
        {
            heroModelItem.getGeneralidle();
        });
    }

    /// <summary>
    /// Does the one-time lookup of child objects and wiring of handlers. FeatureTimeKey must be set
    /// before the cell loop and every proxy read below, since they index the data dictionary with
    /// it.
    /// </summary>
    protected override void initSelf()
    {
        base.initSelf();

        // With the array as declared this gives 40, the swing limit used by both gun coroutines
        // and by the time formulas in onBtnShowList.
        _maxGunRotateDeg = Mathf.Abs(gunRotateDegArr[gunRotateDegArr.Count - 1]);
        /******* 限时活动特殊预加载开始 *******/
        FeatureTimeKey = protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL;
        nDrawCellCnt = Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DropBaseArr.Count;
        // Cells are matched to Img_cellBg1..N by position. A missing sprite skips that index
        // entirely, drop id included. A sprite without a baseRewardItem child still adds its cell
        // and drop id, but no reward item.
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            UISprite cellBg = Utils.FindChildByType<UISprite>(transform, "Img_cellBg" + (i + 1));
            if (cellBg == null)
            {
                continue;
            }

            cellBgArr.Add(cellBg);
            GameObject baseRewardItemObj = Utils.FindChildByType<GameObject>(cellBg.transform, "baseRewardItem");
            if (baseRewardItemObj != null)
            {
                rewardItmeArr.Add(baseRewardItemObj.AddComponent<BaseRewardItem>());
            }
            turnItemDropIdArr.Add(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DropBaseArr[i].Id);
        }

        Btn_gift = Utils.FindChildByType<UIButton>(transform, "Btn_gift");
        Proxy.limitActivityCommonBuyGiftProxy.CurActivty = FeatureTimeKey;
        // Gift task ids 4001 and 4002 are the same ones tested by updateGiftBtnRed and
        // handlerAddDrawProp.
        List<int> buyGfitTaskIdArr = new List<int> { 4001, 4002 };
        Proxy.limitActivityCommonBuyGiftProxy.BuyGfitTaskIdArr = buyGfitTaskIdArr;
        Proxy.limitActivityCommonBuyGiftProxy.TitleStr1 = "炮弹超值礼包";
        Proxy.limitActivityCommonBuyGiftProxy.TitleStr2 = "购买勋章碎片送炮弹";
        UIEventListener.Get(Btn_gift.gameObject).onClick = handlerOpenBuyGiftPanel;
        Img_giftBtnRed = Utils.FindChildByType<UISprite>(Btn_gift.transform, "Img_giftBtnRed");
        Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
        UIEventListener.Get(Btn_draw.gameObject).onClick = handlerDrawEvent;
        Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = handlerDrawTenEvent;
        Txt_start = Utils.FindChildByType<GameObject>(transform, "Txt_start");
        Txt_end = Utils.FindChildByType<GameObject>(transform, "Txt_end");

        heroModelItem = Utils.FindChildByType<GameObject>(transform, "heroModelItem").AddComponent<HeroModelItem>();

        // The same object carries the TweenPosition driven by onHeroShowRepeat; it starts disabled
        // so the model stays put until a draw.
        heroModelTweenPosition = Utils.FindChildByType<TweenPosition>(transform, "heroModelItem");
        heroModelTweenPosition.enabled = false;

        Img_propExchangeTweenPosArr = new List<TweenPosition>();
        for (int i = 0; i < 8; i++)
        {
            Img_propExchangeTweenPosArr.Add(Utils.FindChildByType<TweenPosition>(transform, string.Format("Img_propExchange{0}", i + 1)));
            Img_propExchangeTweenPosArr[i].enabled = false;
            Img_propExchangeTweenPosArr[i].gameObject.SetActive(false);
        }

        Img_bullet = Utils.FindChildByType<GameObject>(transform, "Img_bullet");
        Img_bullet.gameObject.SetActive(false);
        GB_GunHead = Utils.FindChildByType<GameObject>(transform, "GB_GunHead");
        Img_gun = Utils.FindChildByType<TweenRotation>(transform, "Img_gun");
        Img_gun.enabled = false;
        // The gun starts at 0 degrees, the near end of its swing.
        Img_gun.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        gunRotateNormal = Img_gun.GetComponent<GeneralV2GunRotate>().RotateNormalAni;
        gunRotateSlow = Img_gun.GetComponent<GeneralV2GunRotate>().RotateSlowAni;
        Effect_xuli = Utils.FindChildByType<UISpriteAnimation>(transform, "Effect_xuli");
        Effect_xuli.gameObject.SetActive(false);
        Effect_fire = Utils.FindChildByType<UISpriteAnimation>(transform, "Effect_fire");
        Effect_fire.gameObject.SetActive(false);
        Effect_boom = Utils.FindChildByType<UISpriteAnimation>(transform, "Effect_boom");
        Effect_boom.gameObject.SetActive(false);

        Txt_remainTime = Utils.FindChildByType<UILabel>(transform, "Txt_remainTime");
        LoadingB_wallBlood = Utils.FindChildByType<UISprite>(transform, "LoadingB_wallBlood");
        wallBloodTweenLoopFill = LoadingB_wallBlood.gameObject.GetComponent<TweenLoopFill>();
        wallBloodTweenLoopFill.enabled = false;
        Txt_wallBlood = Utils.FindChildByType<UILabel>(transform, "Txt_wallBlood");
        Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(transform, "Txt_drawNeedPropNum");
        Btn_addDrawProp = Utils.FindChildByType<UIButton>(transform, "Btn_addDrawProp");
        UIEventListener.Get(Btn_addDrawProp.gameObject).onClick = handlerAddDrawProp;
        Btn_exchangeSkin = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeSkin");
        // Skin exchange uses event task 4003: the request is sent only when costItemEnough reports
        // the task's MonType/MonId/MonNum cost as covered, called with its last argument true.
        UIEventListener.Get(Btn_exchangeSkin.gameObject).onClick = (GameObject go) =>
        {
            if (Proxy.userProxy.costItemEnough(BaseData.EventTaskBaseMap[4003].MonType,
                BaseData.EventTaskBaseMap[4003].MonId, BaseData.EventTaskBaseMap[4003].MonNum, true))
            {
                new EventTaskTakeRqst(FeatureTimeKey, 4003, 0).send();
            }
        };
        _skillDetailItem = Utils.FindChildByType<GameObject>(transform, "skillDetailItem").AddComponent<SkillDetailItem>();
        _skillDetailItem.gameObject.SetActive(false);

        UISprite skill1 = Utils.FindChildByType<UISprite>(transform, "Img_skill1");
        // Hovering either skill icon shows detail for skill 87 or 88 at that icon's x offset;
        // leaving the icon hides it.
        UIEventListener.Get(skill1.gameObject).onHover = delegate(GameObject go, bool state)
        {
            if (state == true)
            {
                showSkillDetailItem(87, -32);
            }
            else
            {
                hideSkillDetailItem();
            }
        };
        UISprite skill2 = Utils.FindChildByType<UISprite>(transform, "Img_skill2");
        UIEventListener.Get(skill2.gameObject).onHover = delegate(GameObject go, bool state)
        {
            if (state == true)
            {
                showSkillDetailItem(88, 26);
            }
            else
            {
                hideSkillDetailItem();
            }
        };
        Btn_detail = Utils.FindChildByType<UIButton>(transform, "Btn_detail");
        UIEventListener.Get(Btn_detail.gameObject).onClick = delegate(GameObject go)
        {
            // Goes through handlerHideEvent, so the layer closes only when bCanCloseWhenDraw is
            // true, but the hero info for id 120 opens either way.
            handlerHideEvent(null);
            Proxy.heroInfoProxy.show(120);
        };
    }
    
    /// <summary>
    /// First click (Txt_start active): checks the single-draw cost, swaps the labels, locks every
    /// button and sends a single draw request. Second click: locks both draw buttons, stops the gun
    /// swing and starts the shot at nOnceDrawPosIndex.
    /// </summary>
    private void handlerDrawEvent(GameObject obj)
    {
        // Halts the gun tween at its current angle so onBtnShowList reads a stable starting
        // rotation.
        Img_gun.enabled = false;
        if (Txt_start.activeInHierarchy)
        {
            // When the player holds less than DrawNeedItem.ItemNum, the buy path opens instead and
            // nothing is sent.
            if (Model.userVo.getItemValue(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemType,
                Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemId) < Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemNum)
            {
                handlerAddDrawProp(null);
                return;
            }
            Txt_start.SetActive(false);
            Txt_end.SetActive(true);
            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
			Btn_detail.isEnabled = false;
            Btn_exchangeSkin.isEnabled = false;
            Btn_addDrawProp.isEnabled = false;
            Btn_gift.isEnabled = false;
            // Buttons stay locked until the final callback in gunFire; the false argument selects
            // a single draw.
            new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
        }
        else
        {
            Btn_draw.isEnabled = false;
            Btn_drawTen.isEnabled = false;
            // Only the swing loop is stopped; the hero loop started alongside it keeps walking,
            // and onBtnShowList reads its position and direction.
            StopCoroutine(btnShowRepeatCoroutine);
            StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
    }
    
    // 抽取10次
    private void handlerDrawTenEvent(GameObject obj)
    {
        // Needs ten times the single-draw cost. Unlike a single draw, this changes no labels or
        // buttons and starts no animation here; the second argument true selects the ten-draw
        // request.
        if (Model.userVo.getItemValue(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemType,
            Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemId) < Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemNum * 10)
        {
            handlerAddDrawProp(null);
            return;
        }
        new EventDrawRqst(protocol.FEATURE_TIME_KEY.LVBU_FESTIVAL, true, 0, 0).send();
    }
    
    // 动画大概如下：转盘飞转->炮台转->关羽落
    public virtual void PlayCellOverTurn(int drawId)
    {
        // Cleared here and set again only by onBtnShowList, so the layer cannot be closed until
        // the player clicks to fire.
        bCanCloseWhenDraw = false;
        // Cancels any running loops or delayed callbacks on this component before the new sequence
        // starts.
        StopAllCoroutines();

        for (int i = 0; i < Img_propExchangeTweenPosArr.Count; i++)
        {
            // 格子飞转动画
            Img_propExchangeTweenPosArr[i].from = new Vector3(-60, 0, 0);
            Img_propExchangeTweenPosArr[i].to = new Vector3(0, 0, 0);
            // ResetToBeginning, then tweenFactor 0 and PlayForward, restarts each tween from -60
            // to 0 over 0.5 s.
            Img_propExchangeTweenPosArr[i].ResetToBeginning();
            Img_propExchangeTweenPosArr[i].enabled = true;
            Img_propExchangeTweenPosArr[i].tweenFactor = 0;
            Img_propExchangeTweenPosArr[i].duration = 0.5f;
            Img_propExchangeTweenPosArr[i].PlayForward();
            Img_propExchangeTweenPosArr[i].gameObject.SetActive(true);
        }

        // The cells are refreshed 0.5 s in, when the slide-in tweens finish; the images then slide
        // back out over another 0.5 s.
        StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, delegate
        {
            // Reshuffles with drawId, which also sets nOnceDrawPosIndex for the coming shot.
            updateTurnItemRewardItem(false, drawId);
            for (int i = 0; i < Img_propExchangeTweenPosArr.Count; i++)
            {
                Img_propExchangeTweenPosArr[i].from = new Vector3(0, 0, 0);
                Img_propExchangeTweenPosArr[i].to = new Vector3(-60, 0, 0);
                Img_propExchangeTweenPosArr[i].ResetToBeginning();
                Img_propExchangeTweenPosArr[i].enabled = true;
                Img_propExchangeTweenPosArr[i].tweenFactor = 0;
                Img_propExchangeTweenPosArr[i].duration = 0.5f;
                Img_propExchangeTweenPosArr[i].PlayForward();
            }

            StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, delegate
            {
                for (int i = 0; i < Img_propExchangeTweenPosArr.Count; i++)
                {
                    Img_propExchangeTweenPosArr[i].gameObject.SetActive(false);
                    Img_propExchangeTweenPosArr[i].enabled = false;
                }
                
                // 返回初始状态
                Txt_start.SetActive(false);
                Txt_end.SetActive(true);
                // Only the draw button is re-enabled; draw-ten and the other buttons stay locked
                // from the first click. Txt_start stays hidden, so the next click takes the firing
                // branch.
                Btn_draw.isEnabled = true;
                // The swing handle is kept so handlerDrawEvent can stop that loop alone; the hero
                // loop has no handle and ends with the StopAllCoroutines in gunFire.
                btnShowRepeatCoroutine = StartCoroutine(onBtnShowRepeat());
                StartCoroutine(onHeroShowRepeat());
            }));
        }));
    }

    // 更新转盘道具
    protected virtual void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
    {
        // Shuffles the drop ids. For a real draw it also places the special drop near the drawn
        // one, then writes the order back and refreshes the reward items.
        List<int> tempArr = Utils.RandomSortList(turnItemDropIdArr);

        if (!bFirstEnter)
        {
            // Stays 0 when no drop is special; when several are special, the last one found wins.
            int nSpecialItemDropIdPos = 0;  // 转盘大奖(橙卡)位置
            for (int i = 0; i < tempArr.Count; i++)
            {
                if (BaseData.DropBaseMap[tempArr[i]].IsSpecial == 1)
                {
                    nSpecialItemDropIdPos = i;
                }
                if (BaseData.DropBaseMap[tempArr[i]].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                }
            }

            // 收到的DropId可以出现在转盘的任一位置
            if (UnityEngine.Random.Range(0, 11) < 8)
            {
                // Random.Range with ints excludes the upper bound, so this branch runs for 8 of
                // the 11 values 0..10, and the offset is one of -2..2.
                int newPosIndex = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
                // Clamped to the cell range. Example: drawn drop at index 1 with offset -2 gives
                // -1, clamped to 0; the special drop then swaps into index 0.
                newPosIndex = Math.Max(0, Math.Min(nDrawCellCnt - 1, newPosIndex));
                int swapDropId = tempArr[nSpecialItemDropIdPos];
                tempArr[nSpecialItemDropIdPos] = tempArr[newPosIndex];
                tempArr[newPosIndex] = swapDropId;
            }

            // 开始抽取前就读取想要的最终停留位置

            for (int i = 0; i < tempArr.Count; i++)
            {
                // Searched again because the swap can move the drawn drop: if newPosIndex was its
                // own index, it now sits where the special drop was. If drawId is not in the list,
                // nOnceDrawPosIndex keeps its earlier value.
                if (tempArr[i] == drawId)
                {
                    nOnceDrawPosIndex = i;
                    break;
                }
            }
            
        }
        // The new order is kept, so the next call shuffles from it.
        turnItemDropIdArr = tempArr;

        for (int i = 0; i < nDrawCellCnt; i++)
        {
            // Reward items are matched by index, and each shows its drop's ItemType, ItemId and
            // ItemNumMin; indexes with no reward item are skipped.
            if (i < rewardItmeArr.Count)
            {
                rewardItmeArr[i].updateData(new BaseRewardItemVo((protocol.ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType,
                        BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
            }
        }
    }
    
    /// <summary>
    /// Flies the bullet from the gun head to cell nPos along a curve. It then shows the explosion
    /// at the cell and the reward tip, and puts every control, the gun and the hero back into the
    /// start state.
    /// </summary>
    private void gunFire(int nPos)
    {
        float shufu = 0;
        float jiaodu = 0;
        // shufu shifts the curve's middle point left and jiaodu raises it, set per cell; for an
        // index outside 0..7 both stay 0.
        switch (nPos)
        {
            case 0:
                {
                    shufu = 280;
                    jiaodu = 70;
                    break;
                }
            case 1:
                {
                    shufu = 320;
                    jiaodu = 90;
                    break;
                }
            case 2:
                {
                    shufu = 340;
                    jiaodu = 90;
                    break;
                }
            case 3:
                {
                    shufu = 390;
                    jiaodu = 130;
                    break;
                }
            case 4:
                {
                    shufu = 410;
                    jiaodu = 150;
                    break;
                }
            case 5:
                {
                    shufu = 410;
                    jiaodu = 160;
                    break;
                }
            case 6:
                {
                    shufu = 410;
                    jiaodu = 170;
                    break;
                }
            case 7:
                {
                    shufu = 440;
                    jiaodu = 190;
                    break;
                }
        }

        Img_bullet.gameObject.SetActive(true);
        // Both ends are converted into the bullet parent's local space so they can be assigned to
        // localPosition.
        Vector3 fromPos = Img_bullet.transform.parent.InverseTransformPoint(GB_GunHead.transform.position);

        Vector3 endPos = Img_bullet.transform.parent.InverseTransformPoint(cellBgArr[nPos].transform.position);
        // The target is 50 units above the cell's position.
        endPos = endPos + new Vector3(0, 50, 0);

        // Example: from (0,0) to (400,100) at nPos 3 gives a middle point of (200 - 390, 100 +
        // 130) = (-190, 230).
        Vector3 middlePos = new Vector3((fromPos.x + endPos.x) / 2 - shufu, Mathf.Max(fromPos.y, endPos.y)+jiaodu,
            (fromPos.z + endPos.z) / 2);
        Bezier myBezier = new Bezier(fromPos, middlePos, new Vector3(0, 0, 0), endPos);

        // Schedules one position update every 0.01 s. With 0.4 s that is about 40 steps, step i
        // sampling the curve at i/40, so the last sample lands just short of the end point.
        for (int i = 0; i < _gunFireNeedTime1 * 100; i++)
        {
            int index = i;
            StartCoroutine(Utils.callFuncAfterDelayTime(0.01f * i, delegate
            {
                Vector3 pos = myBezier.GetPointAtTime(index * (1 / (_gunFireNeedTime1 * 100)));
                Img_bullet.transform.localPosition = pos;
            }));
        }

        // Fires when the flight time is up, at about the same moment as the final step callbacks.
        StartCoroutine(Utils.callFuncAfterDelayTime(_gunFireNeedTime1, delegate
        {
            Img_bullet.transform.localPosition = fromPos;
            Img_bullet.gameObject.SetActive(false);
            // Cancels leftover step callbacks, the hero walk loop and the Effect_fire hide
            // scheduled in onBtnShowList; coroutines started after this call still run.
            StopAllCoroutines();
            // Replaces the cancelled hide: 1 - 0.4 = 0.6 s more keeps Effect_fire visible for 1 s
            // in total after it appeared.
            StartCoroutine(Utils.callFuncAfterDelayTime(1f - _gunFireNeedTime1, delegate
            {
                Effect_fire.gameObject.SetActive(false);
            }));
            // With the walk loop stopped, the hero is set to idle and its tween disabled, which
            // freezes it where it stands.
            heroModelItem.getGeneralidle();
            heroModelTweenPosition.enabled = false;
            Effect_boom.gameObject.SetActive(true);
            // Only x follows the cell; y stays the explosion's own.
            Effect_boom.transform.localPosition = new Vector3(cellBgArr[nPos].transform.localPosition.x, Effect_boom.transform.localPosition.y, 0);
            Effect_boom.ResetToBeginning();
            // After 0.5 s of explosion the draw is finished: all six buttons re-enable and
            // Txt_start returns, so the next click of Btn_draw takes the request branch.
            StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, delegate
            {
                Proxy.rewardTipProxy.show();
                Effect_boom.gameObject.SetActive(false);
                Btn_draw.isEnabled = true;
                Btn_drawTen.isEnabled = true;
                Btn_exchangeSkin.isEnabled = true;
                Btn_addDrawProp.isEnabled = true;
                Btn_gift.isEnabled = true;
                Btn_detail.isEnabled = true;
                Txt_start.SetActive(true);
                Txt_end.SetActive(false);
                Img_gun.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                // The hero returns to the left end, -_heroMoveLen, facing right with a positive x
                // scale, which is the state the first leg of onHeroShowRepeat expects.
                heroModelItem.transform.localPosition = new Vector3(-_heroMoveLen, heroModelTweenPosition.transform.localPosition.y, 0);
                Vector2 scale = heroModelItem.transform.localScale;
                scale.x = Mathf.Abs(scale.x);
                heroModelItem.transform.localScale = scale;

            }));
        }));
    }

    // 枪反复旋转，旋转速度稍慢，只能旋转到停靠的格子
    private IEnumerator onBtnShowRepeat()
    {
        // Swings the gun from 0 to -_maxGunRotateDeg and back, 1 s per half, until stopped.
        // gunMoveDir is updated at the start of each half, so onBtnShowList knows which way the
        // gun is turning.
        float time = 1f;
        Img_gun.animationCurve = gunRotateNormal;
        Img_gun.enabled = true;
        Img_gun.style = UITweener.Style.Once;
        while (true)
        {
            Img_gun.from = new Vector3(0, 0, 0);
            Img_gun.to = new Vector3(0, 0, -_maxGunRotateDeg);
            Img_gun.ResetToBeginning();
            Img_gun.duration = time;
            Img_gun.PlayForward();
            gunMoveDir = 1;
            yield return new WaitForSeconds(time);
            Img_gun.from = new Vector3(0, 0, -_maxGunRotateDeg);
            Img_gun.to = new Vector3(0, 0, 0);
            Img_gun.ResetToBeginning();
            Img_gun.duration = time;
            Img_gun.PlayForward();
            gunMoveDir = -1;
            yield return new WaitForSeconds(time);
        }
    }
    
    // 点击抽取按钮后，枪先转到原点位置，再旋转到停靠点
    private IEnumerator onBtnShowList(int stopIndex)
    {
        bCanCloseWhenDraw = true;
        // eulerAngles.z comes back in 0..360, so a tilt of -15 reads 345 and becomes -15 after
        // subtracting 360.
        float fromRotate = Img_gun.transform.localRotation.eulerAngles.z - 360f;
        // Clamped to the swing range [-_maxGunRotateDeg, 0].
        fromRotate = Mathf.Min(Mathf.Max(-_maxGunRotateDeg, fromRotate), 0.0f);

        // Cells 0..3 start their final turn from -40 and cells 4..7 from 0. The gun first reaches
        // that origin while continuing in its current direction, at 40 degrees per second.
        Vector3 orginRotate = stopIndex < 4 ? new Vector3(0, 0, -_maxGunRotateDeg) : new Vector3(0, 0, 0);
        float rotateOrginNeedTime1 = 0f;
        float rotateOrginNeedTime2 = 0f;
        if (stopIndex < 4)
        {
            // 转向正确坐标，方便动态计算旋转角度
            if (gunMoveDir == 1)
            {
                // Already heading to -40: the time is the angle left divided by 40. Example: from
                // -10, (40 - 10) / 40 = 0.75 s.
                rotateOrginNeedTime1 = (_maxGunRotateDeg + fromRotate) / _maxGunRotateDeg;
                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.from = new Vector3(0, 0, fromRotate);
                Img_gun.to = orginRotate;
                Img_gun.ResetToBeginning();
                Img_gun.duration = rotateOrginNeedTime1;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime1);
            }
            else if (gunMoveDir == -1)
            {
                // Heading back to 0: finish that leg in |from|/40 s, then make a full 1 s swing
                // out to -40.
                rotateOrginNeedTime1 = Mathf.Abs(fromRotate) / _maxGunRotateDeg;
                rotateOrginNeedTime2 = 1f;
                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.from = new Vector3(0, 0, fromRotate);
                Img_gun.to = new Vector3(0, 0, 0);
                Img_gun.ResetToBeginning();
                Img_gun.duration = rotateOrginNeedTime1;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime1);

                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.ResetToBeginning();
                Img_gun.from = new Vector3(0, 0, 0);
                Img_gun.to = orginRotate;
                Img_gun.duration = rotateOrginNeedTime2;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime2);
            }
        }
        else
        {
            if (gunMoveDir == -1)
            {
                // Heading back to 0, which is already the origin for these cells: e.g. from -30
                // this takes 0.75 s.
                rotateOrginNeedTime1 = Mathf.Abs(fromRotate) / _maxGunRotateDeg;
                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.from = new Vector3(0, 0, fromRotate);
                Img_gun.to = orginRotate;
                Img_gun.ResetToBeginning();
                Img_gun.duration = rotateOrginNeedTime1;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime1);
            }
            else if (gunMoveDir == 1)
            {
                // Heading out: finish the leg to -40, then make a full 1 s swing back to 0.
                rotateOrginNeedTime1 = (_maxGunRotateDeg + fromRotate) / _maxGunRotateDeg;
                rotateOrginNeedTime2 = 1f;
                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.from = new Vector3(0, 0, fromRotate);
                Img_gun.to = new Vector3(0, 0, -40);
                Img_gun.ResetToBeginning();
                Img_gun.duration = rotateOrginNeedTime1;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime1);

                Img_gun.animationCurve = gunRotateNormal;
                Img_gun.enabled = true;
                Img_gun.style = UITweener.Style.Once;
                Img_gun.from = new Vector3(0, 0, -_maxGunRotateDeg);
                Img_gun.to = orginRotate;
                Img_gun.ResetToBeginning();
                Img_gun.duration = rotateOrginNeedTime2;
                Img_gun.PlayForward();
                yield return new WaitForSeconds(rotateOrginNeedTime2);
            }
        }

        Debug.Log("stopIndex:" + stopIndex);
        float atkMinX = 0;
        float atkMaxX = 0;
        // Hit window in hero x, taken from heroPosXArr with a mirrored index; the 7 and 0 cases
        // keep the index inside the array. Example: stopIndex 3 gives heroPosXArr[3] to
        // heroPosXArr[6], -315 to -145; stopIndex 0 gives -145 to -30.
        atkMinX = stopIndex == 7 ? heroPosXArr[0] : heroPosXArr[8 - stopIndex - 2];
        atkMaxX = stopIndex == 0 ? heroPosXArr[8] : heroPosXArr[8 - stopIndex + 1];
        Debug.Log(string.Format("atkMinX, atkMaxX:{0} {1}", atkMinX, atkMaxX));
        
        // 关羽转盘移动匀速
        float heroPosX = heroModelItem.transform.localPosition.x;
        Debug.Log(string.Format("heroPosX,heroMoveDir:{0} {1}", heroPosX, heroMoveDir));

        // Predicts the hero's x at impact, treating the walk as constant speed: 480 / 4 = 120
        // units per second.
        float heroSpeedX = _heroMoveLen / _heroMoveTime;
        // Walking done between the start of the slow turn and impact without extra delay: (0.4 +
        // 1.2 + 0.5) × 120 = 252 units.
        float addLength = (_gunFireNeedTime1 + _gunSlowDownBaseTime + _gunFireNeedTime2) * heroSpeedX;
        Debug.Log("addLength:" + addLength);
        if (heroMoveDir == 1)
        {
            heroPosX += addLength;
            // Crossing 0 reflects the overshoot back and flips direction: -200 + 252 = 52 becomes
            // -52, moving left. A single reflection is enough while the added length stays under
            // 480.
            if (heroPosX >= 0)
            {
                heroPosX = -heroPosX;
                heroMoveDir = -1;
            }
        }
        else if (heroMoveDir == -1)
        {
            heroPosX -= addLength;
            if (heroPosX <= -_heroMoveLen)
            {
                // Reflection at the left end: -500 becomes -480 + 20 = -460, moving right.
                heroPosX = -_heroMoveLen + (Mathf.Abs(heroPosX) - _heroMoveLen);
                heroMoveDir = 1;
            }
        }
        Debug.Log(string.Format("afterAddlen1,heroPosX,heroMoveDir:{0} {1}", heroPosX, heroMoveDir));

        float addTime = 0f;
        // While the predicted hit lands inside the window, adds 0.5 s (60 units of walking) and
        // predicts again. Example: hero at -400 moving right with stopIndex 3 predicts -148,
        // inside [-315, -145]; 0.5 s is added and -88 is outside.
        while (heroPosX >= atkMinX && heroPosX <= atkMaxX)
        {
            addTime += 0.5f;
            addLength = heroSpeedX * 0.5f;
            if (heroMoveDir == 1)
            {
                heroPosX += addLength;
                if (heroPosX >= 0)
                {
                    heroPosX = -heroPosX;
                    heroMoveDir = -1;
                }
            }
            else if (heroMoveDir == -1)
            {
                heroPosX -= addLength;
                if (heroPosX <= -_heroMoveLen)
                {
                    heroPosX = -_heroMoveLen + (Mathf.Abs(heroPosX) - _heroMoveLen);
                    heroMoveDir = 1;
                }
            }
            Debug.Log(string.Format("heroPosX,heroMoveDir:{0} {1}", heroPosX, heroMoveDir));
        }

        Debug.Log("addTime:" + addTime);

        // 枪由缓变生减速至停止，亦即停在停靠格
        Img_gun.animationCurve = gunRotateSlow;
        Img_gun.enabled = true;
        Img_gun.style = UITweener.Style.Once;
        Img_gun.ResetToBeginning();
        Img_gun.from = orginRotate;
        // Ends at the cell's stop angle, e.g. -15 degrees for stopIndex 3, using the slow curve;
        // the added time stretches this turn rather than adding a pause.
        Img_gun.to = new Vector3(0, 0, gunRotateDegArr[stopIndex]);
        Img_gun.duration = _gunSlowDownBaseTime + addTime;
        Img_gun.PlayForward();
        yield return new WaitForSeconds(_gunSlowDownBaseTime + addTime);

        // Shows the charge effect for _gunFireNeedTime2, then the muzzle flash. The flash's 1 s
        // hide is cancelled by the StopAllCoroutines in gunFire and rescheduled there.
        Effect_xuli.gameObject.SetActive(true);
        yield return new WaitForSeconds(_gunFireNeedTime2);
        Effect_xuli.gameObject.SetActive(false);
        Effect_fire.gameObject.SetActive(true);
        Effect_fire.ResetToBeginning();
        StartCoroutine(Utils.callFuncAfterDelayTime(1f, delegate
        {
            Effect_fire.gameObject.SetActive(false);
        }));
        gunFire(stopIndex);
    }
    
    // 关羽循环移动，间隔时间
    private IEnumerator onHeroShowRepeat()
    {
        // Walks the hero from -_heroMoveLen to 0 and back, 4 s per leg, until stopped. It updates
        // heroMoveDir at the start of each leg and mirrors the model through the sign of its x
        // scale; y is taken from the current position on every leg.
        heroModelItem.getRun();
        Vector3 theScale = heroModelItem.transform.localScale;
        heroModelTweenPosition.enabled = true;
        while (true)
        {
            heroModelTweenPosition.from = new Vector3(-_heroMoveLen, heroModelTweenPosition.transform.localPosition.y, 0);
            heroModelTweenPosition.to = new Vector3(0, heroModelTweenPosition.transform.localPosition.y, 0);
            heroModelTweenPosition.ResetToBeginning();
            heroModelTweenPosition.tweenFactor = 0;
            heroModelTweenPosition.duration = _heroMoveTime;
            heroModelTweenPosition.PlayForward();
            heroMoveDir = 1;

            theScale.x = Mathf.Abs(theScale.x);
            heroModelItem.transform.localScale = theScale;
            yield return new WaitForSeconds(_heroMoveTime);
            heroModelTweenPosition.from = new Vector3(0, heroModelTweenPosition.transform.localPosition.y, 0);
            heroModelTweenPosition.to = new Vector3(-_heroMoveLen, heroModelTweenPosition.transform.localPosition.y, 0);
            heroModelTweenPosition.ResetToBeginning();
            heroModelTweenPosition.tweenFactor = 0;
            heroModelTweenPosition.duration = _heroMoveTime;
            heroModelTweenPosition.PlayForward();
            heroMoveDir = -1;
            theScale.x = -Mathf.Abs(theScale.x);
            heroModelItem.transform.localScale = theScale;
            yield return new WaitForSeconds(_heroMoveTime);
        }
    }


    #region 显示/隐藏

    private void OnEnable()
    {
        // The listener is registered only while the component is enabled; each Timing event
        // refreshes the countdown.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming, 0);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    private void onTiming(GameEventArgs e)
    {
        updateRemainTime();
    }

    private void updateRemainTime()
    {
        protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FeatureTimeKey);
        long serverTimestamp = Proxy.timeProxy.getTimestampNow();
        // Shows the time left as the activity end time minus server time.
        Txt_remainTime.text = Proxy.timeProxy.getTimeRemain(commonFeatureTime.endTime - serverTimestamp) + "后结束";
        // Once the end time is reached the layer tries to close. During a draw the
        // bCanCloseWhenDraw check holds it open, and later Timing events try again.
        if (commonFeatureTime.endTime <= serverTimestamp)
        {
            handlerHideEvent(null);
        }
    }
    #endregion

    #region 更新数据

    public void updateWallBlood(bool bShowEffect = false)
    {
        if (bShowEffect)
        {
            float fromVal = LoadingB_wallBlood.fillAmount;
            // The bar shows (TotalValue - SpecialValue) / TotalValue; e.g. 1000 and 250 give 0.75
            // and the label 750/1000.
            float toVal = (1.0f * (Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue
                - Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue)
                / Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue);
            // The fill tween runs only when the value changed; otherwise the bar is left as it is.
            if (fromVal != toVal)
            {
                wallBloodTweenLoopFill.enabled = true;
                wallBloodTweenLoopFill.isTween = true;
                wallBloodTweenLoopFill.setValue(fromVal);
                wallBloodTweenLoopFill.setEndValue(toVal);
            }
        }
        else
        {
            LoadingB_wallBlood.fillAmount = (1.0f * (Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue
                - Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue)
                / Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue);
        }

        Txt_wallBlood.text = (Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue
            - Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue) + "/" + Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue;
    }

    public void updateGiftBtnRed()
    {
        Img_giftBtnRed.gameObject.SetActive(false);
        // The red dot appears while either gift task 4001 or 4002 has been taken fewer times than
        // its Limit; handlerAddDrawProp uses the same test.
        if (Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[4001].takeNum
                    < BaseData.EventTaskBaseMap[4001].Limit ||
                Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[4002].takeNum
                    < BaseData.EventTaskBaseMap[4002].Limit)
        {
            Img_giftBtnRed.gameObject.SetActive(true);
        }
    }

    public void updateDrawNeedPropNum()
    {
        // The label shows the amount held over the cost of one draw, not of ten.
        Txt_drawNeedPropNum.text = Model.userVo.getItemValue(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem)
            + "/" + Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemNum;
    }

    public void updateLvBuSkin()
    {
        Btn_exchangeSkin.isEnabled = true;
        UISprite spr_exchangeSkinNeed = Utils.FindChildByType<UISprite>(Btn_exchangeSkin.transform, "Spr_exchangeSkinNeed");
        spr_exchangeSkinNeed.gameObject.SetActive(false);
        UILabel txt_exchangeSkinNeed = Utils.FindChildByType<UILabel>(spr_exchangeSkinNeed.transform, "Txt_exchangeSkinNeed");

        UILabel txt_hadOwn = Utils.FindChildByType<UILabel>(Btn_exchangeSkin.transform, "Txt_hadOwn");
        txt_hadOwn.gameObject.SetActive(false);

        // Skin 125 owned: the button is disabled and the owned label shown. Otherwise the cost
        // label shows held/needed for the currency of task 4003.
        if (Model.userVo.isSkinBuy(125))
        {
            Btn_exchangeSkin.isEnabled = false;
            txt_hadOwn.gameObject.SetActive(true);
        }
        else
        {
            spr_exchangeSkinNeed.gameObject.SetActive(true);
            // The held amount uses the first colour code when it meets MonNum and the second
            // otherwise; [rrggbb]...[-] are NGUI colour tags, and the format string always gives
            // the denominator the first colour.
            string fntColor = Model.userVo.getItemValue(BaseData.EventTaskBaseMap[4003].MonType, BaseData.EventTaskBaseMap[4003].MonId)
                >= BaseData.EventTaskBaseMap[4003].MonNum ? "f5fc2c" : "ff7270";
            txt_exchangeSkinNeed.text = string.Format("[{0}]{1}[-][f5fc2c]/{2}[-]", fntColor, Model.userVo.getItemValue(BaseData.EventTaskBaseMap[4003].MonType, BaseData.EventTaskBaseMap[4003].MonId),
            BaseData.EventTaskBaseMap[4003].MonNum);
        }
    }

    #endregion

    #region 交互事件
    private void handlerOpenBuyGiftPanel(GameObject obj)
    {
        Proxy.limitActivityCommonBuyGiftProxy.TaskList = Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TaskList;
        Proxy.limitActivityCommonBuyGiftProxy.show();
    }

    private void handlerAddDrawProp(GameObject obj)
    {
        // Sends the player to the gift panel while any gift purchase is left, and otherwise to the
        // exchange tip for the draw item.
        if (Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[4001].takeNum
                    < BaseData.EventTaskBaseMap[4001].Limit ||
                Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[4002].takeNum
                    < BaseData.EventTaskBaseMap[4002].Limit)
        {
            handlerOpenBuyGiftPanel(null);
        }
        else
        {
            Proxy.exchangeTipProxy.show(Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemId);
        }
    }

    protected override void handlerProbilityRuleEvent(GameObject obj)
    {
        Proxy.commonDesTipProxy.TitleStr = "概率公示";
        Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.generalV2Proxy.SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[0].ProbabilityArr;
        Proxy.commonDesTipProxy.show();
    }
    
    protected override void handlerHideEvent(GameObject obj)
    {
        // Closing is ignored mid-draw (see bCanCloseWhenDraw); otherwise it hides the draw proxy
        // and the reward tip before the base close.
        if (bCanCloseWhenDraw)
        {
            Proxy.generalV2Proxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }
    #endregion

    // 消息添加飘窗
    public override void showAdd(int addValue, bool bMult = false)
    {
        // Zero or negative amounts add no floating entry; a positive amount is shown as the plain
        // number.
        if (addValue <= 0)
        {
            return;
        }
        addGrid.addData(new LimitActivityCommonAddItemVo(addValue.ToString(), false));
    }
    
    public void showSkillDetailItem(int skillID, float posX)
    {
        _skillDetailItem.gameObject.SetActive(true);
        // The arrow below is placed at (posX, 85), next to the (posX, 84) position passed in the
        // item data.
        _skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(posX, 84), new Vector3(0, 0, 180)));

        // Looked up again on every call.
        GameObject bgJiantou = Utils.FindChildByType<GameObject>(_skillDetailItem.transform, "bgJiantou");
        bgJiantou.transform.localPosition = new Vector3(posX, 85, 0);
    }

    public void hideSkillDetailItem()
    {
        _skillDetailItem.gameObject.SetActive(false);
    }

}
