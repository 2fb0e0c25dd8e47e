/*
 * Runs the hero detail screen: the current hero's skills, bond text, a scrolling strip of that
 * hero's skins, the 3D model of the skin nearest a fixed point, and buttons for wearing or getting
 * that skin. `show()` calls `init()` once to bind child objects and handlers, counts defeat
 * effects, then `redraw()` rebuilds every part from `Proxy.heroInfoProxy.heroId` and
 * `selectedSkinId`. Every tenth of a second `Update` calls `FindMaxItem`, which writes the
 * centered skin into `buySelectedSkinId`, swaps the model when it changes, and picks which button
 * to show. `SwitchHeroBtn` changes `heroId` and `selectedSkinId` on the same proxy and then asks
 * an active view to redraw. The other classes are the skill and skin items and their data objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroInfoView : ModuleBaseView
{
    public GameObject btnBack;

    public SwitchHeroBtn switchHeroBtn;
    public HeroModelItem heroModelItem;
    public HeroModelItem heroPetModelItem;
    public HeroDataPanel heroDataPanel;

    /// <summary>
    /// Assigned at the end of `init`. The chip button handler reads this field only when clicked,
    /// so it finds the panel even though the handler is registered first.
    /// </summary>
    public HeroICChipTipPanel MyHeroICChipTipPanel;
    public GameObject      heroEvalBtn;
    public GameObject heroAttrBtn;
    public GameObject buyButton;
    public GameObject wearBtn;
    public GameObject armyButton;
    public GameObject luckyButton;
    public GameObject btnPassport;
    public GameObject btnActivity;
    public GameObject btnSeason;
    public DataGroup skillGrid;
    public UILabel fetter;

    public GameObject heroRankBtn;
    public GameObject heroDefeatEffectBtn;
    public GameObject heroICChipBtn;

    public SkillDetailItem skillDetailItem;

    /// <summary>
    /// Found under `heroDefeatEffectBtn` in `init`. `updateHeroDefeatEffectBtnRedPoint` toggles it,
    /// and the defeat effect button's click hides it.
    /// </summary>
    GameObject Img_redPoint;
    public UIScrollView heroSkinSelected;
    public DataGroup skinGrid;
    public HeroBuyInfo heroBuyInfo;

    /// <summary>
    /// `init` hands these two list instances to `skillGrid` and `skinGrid`. The redraw methods
    /// clear and refill the same instances before calling `flushData`, so they must never be
    /// replaced.
    /// </summary>
    public List<HeroSkillItemVo> skillList = new List<HeroSkillItemVo>();
    public List<SkinItemVo> skinList = new List<SkinItemVo>();

    /// <summary>
    /// The skin item chosen by the last `FindMaxItem` scan. It keeps its old value if a scan finds
    /// no items.
    /// </summary>
    private SkinItem itemTag = null;
    private float distance;
    /// <summary>
    /// Skin id whose model is on screen. `hide` resets it to 0, so the next scan reloads the model
    /// for any skin id other than 0.
    /// </summary>
    private int previewId;

    /// <summary>
    /// `UpdateHeroICChipGrade` indexes this list directly by grade. It has six labels, so grades
    /// from 0 to 5 are expected.
    /// </summary>
    private List<string> gradeStrArr = new List<string>() { "零阶","一阶" , "二阶" , "三阶" ,"四阶", "五阶"};

    /// <summary>
    /// Number of defeat effects counted in `show`. It is compared against the value saved under the
    /// `"HeroDefeatEffectNum"` key to decide the red point.
    /// </summary>
    private int allDefeatEffectNum;

    bool bInit = false;
    /// <summary>
    /// Binds child objects to fields by name, gives the grids their list instances and item types,
    /// and wires every button. Because of `bInit` it does its work once per view instance.
    /// `onClickBack` destroys the instance, so a reopened screen binds again.
    /// </summary>
    private void init()
    {
        if (bInit)
        {
            return;
        }
        bInit = true;
        Utils.addUIItemComponent(this, new string[] { "heroModelItem" });
        // Unlike the other models, the pet model gets a new `HeroModelItem` component added to the
        // child named `"heroPetModelItem"`.
        this.heroPetModelItem = Utils.FindChild(transform, "heroPetModelItem").gameObject.AddComponent<HeroModelItem>();
        Utils.addUIItemComponent(this, new string[] { "heroDataPanel" });
        Utils.addUIItemComponent(this, new string[] { "switchHeroBtn" });
        Utils.addUIItemComponent(this, new string[] { "heroBuyInfo" });
        Utils.setUiItemWithSameName(this, new string[] { "heroEvalBtn", "btnBack" });
        Utils.setUiItemWithSameName(this, new string[] { "heroAttrBtn", "heroDefeatEffectBtn" });
        Utils.setUiItemWithSameName(this, new string[] { "heroSkinSelected" });
        Utils.setUiItemWithSameName(this, new string[] { "buyButton", "wearBtn", "heroRankBtn", "armyButton", "luckyButton", "btnPassport", "btnActivity", "btnSeason" });
        Utils.setUiItemWithSameName(this, new string[] { "skinGrid" }, "heroSkinSelected");
        Utils.setUiItemWithSameName(this, new string[] { "skillGrid" }, "skill");
        Utils.addUIItemComponent(this, new string[] { "skillDetailItem" });
        Utils.setUiItemWithSameName(this, new string[] { "fetter" }, "skill");
        // The grids keep these lists. Later `flushData` calls re-read their contents.
        this.skillGrid.init(this.skillList, typeof(HeroSkillItem));
        this.skinGrid.init(this.skinList, typeof(SkinItem));
        UIEventListener.Get(this.heroEvalBtn).onClick = this.onClickEvalBtn;
        UIEventListener.Get(this.heroAttrBtn).onClick = this.onClickAttrBtn;
        UIEventListener.Get(this.buyButton).onClick = onClickPresent;
        UIEventListener.Get(this.wearBtn).onClick = onClickWear;
        UIEventListener.Get(this.btnBack).onClick = onClickBack;
        UIEventListener.Get(this.heroRankBtn).onClick = onClickRankBtn;
        UIEventListener.Get(this.armyButton).onClick = onClickArmy;
        UIEventListener.Get(this.luckyButton).onClick = onClickLucky;
        UIEventListener.Get(btnPassport).onClick = onClickPassport;
        UIEventListener.Get(btnActivity).onClick = onClickActivity;

        // Saving the current total makes the red point stay off until the counted total rises
        // above it. The handler then opens the user view on the player's own uid, in the in-game
        // props tab and the defeat effect sub-tab. It picks the Exclusive tab if any
        // `FightShowTool` entry is limited to the hero of the selected skin, and Common otherwise.
        UIEventListener.Get(heroDefeatEffectBtn).onClick = (GameObject _) => {
            PlayerPrefs.SetInt("HeroDefeatEffectNum",allDefeatEffectNum);
            Img_redPoint.gameObject.SetActive(false);
            int skinId = Proxy.heroInfoProxy.selectedSkinId;

            Proxy.userProxy.show(Model.userVo.uid);
            SkinIdBaseVo currSkinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
            Proxy.userProxy.view.selectTab(UserTabEnum.propInnerGame);
            Proxy.userProxy.view.selectTabSub(UserTabSubEnum.defeatEffect);
            UserDefeatEffectTabEnum defeatEffectTabEnum = UserDefeatEffectTabEnum.Common;
            // This search checks every `FightShowTool` entry regardless of its `Type`, and stops
            // at the first match.
            foreach (KeyValuePair<int, FightShowToolBaseVo> pair in BaseData.FightShowToolBaseMap)
            {
                if (pair.Value.LimitedHero == currSkinIdBaseVo.HeroId)
                {
                    defeatEffectTabEnum = UserDefeatEffectTabEnum.Exclusive;
                    break;
                }
            }
            Proxy.userProxy.view.userDefeatEffectPanel.selectTab(defeatEffectTabEnum);
            // The hero id is set before `jumpExclusivePos` is called, so the jump can use it.
            Proxy.userProxy.view.userDefeatEffectPanel.FirstExclusiveHeroId = currSkinIdBaseVo.HeroId;
            Proxy.userProxy.view.userDefeatEffectPanel.jumpExclusivePos();
        };

        UIEventListener.Get(btnSeason).onClick = (GameObject _) =>
        {
            // The flag is raised before the season info request is sent.
            Proxy.battleRankProxy.ShowShopWhenOpen = true;
            new BaseRqst(protocol.MSG.SeasonInfo).send();
        };

        // Must be found here, before `show` calls `redraw`, because the red point update uses it.
        Img_redPoint = Utils.FindChild(heroDefeatEffectBtn.transform, "Img_redPoint").gameObject;

        heroICChipBtn = Utils.FindChildByType<GameObject>(transform, "heroICChipBtn");
        UIEventListener.Get(heroICChipBtn).onClick = (GameObject _) => {

            MyHeroICChipTipPanel.Show(Proxy.heroInfoProxy.heroId);
        };

        // Created here, so the `Hide()` call in `show`, which runs after `init`, always has a
        // panel.
        MyHeroICChipTipPanel = Utils.FindChildByType<GameObject>(transform, "HeroICChipTipPanel").AddComponent<HeroICChipTipPanel>();
    }


    /// <summary>
    /// 点击活动
    /// </summary>
    /// <param name="go"></param>
    private void onClickActivity(GameObject go)
    {
        // The branch depends on the worn skin (`selectedSkinId`), not on the centered one. Skins
        // listed in `HadContainSkinIdArr` try two search gift features. The hero's base skin for
        // `WOLVESDOCTOR` tries the medical advice feature. Any other skin only shows a tip.
        if (Proxy.lookForPersonV2Proxy.HadContainSkinIdArr.Contains(Proxy.heroInfoProxy.selectedSkinId))
        {
            bool IsReqestSearch = false;
            //新搜索页礼包
            if (Model.featureVo.isFeatureOpen(protocol.FEATURE_TIME_KEY.SEARCH_NOTICE)
                && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)LimitActivityTypeEnum.SearchGift) != 2)
            {
                new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.SEARCH_NOTICE).send();
                IsReqestSearch = true;
            }

            //新搜索页积木礼包
            if (Model.featureVo.isFeatureOpen(protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2)
                && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)LimitActivityTypeEnum.SearchGiftV2) != 2)
            {
                new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2).send();
                IsReqestSearch = true;
            }

            // The "not open" tip appears only when neither request above was sent.
            if (!IsReqestSearch)
            {
                Proxy.textTipProxy.addText("活动未开启!");
            }
        }
        else if (Proxy.heroInfoProxy.selectedSkinId == Model.userVo.getBaseSkinId((int)HERO_ID.WOLVESDOCTOR))
        {
            if (Model.featureVo.isFeatureOpen(protocol.FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE))
            {
                new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE).send();
            }
            else
            {
                Proxy.textTipProxy.addText("活动未开启!");
            }
        }
        else
        {
            Proxy.textTipProxy.addText("活动获取");
        }
    }

    /// <summary>
    /// 活动图标
    /// </summary>
    /// <param name="go"></param>
    private void onClickPassport(GameObject go)
    {
        Proxy.indexSceneProxy.view.openPassportView();
    }

    private void onClickLucky(GameObject go)
    {
        new BaseRqst(protocol.MSG.HeroLotteryInfo).send();
    }

    /// <summary>
    /// The show type is set before `ArmyInfo` is requested.
    /// </summary>
    private void onClickArmy(GameObject go)
    {
        Proxy.armyNewProxy.armyShowType = ArmyShowType.Shop;
        new BaseRqst(protocol.MSG.ArmyInfo).send();
    }

    /// <summary>
    /// 英雄排行 ，熟练度
    /// </summary>
    private void onClickRankBtn(GameObject go)
    {
        // The rank view is shown first, so its view exists before the proficiency call. That call
        // gets the hero's base skin id, not the selected skin.
        Proxy.rankProxy.show();
        int skinId = Model.userVo.getBaseSkinId(Proxy.heroInfoProxy.heroId);
        Proxy.rankProxy.view.OnClickHeroProfiviency(skinId);
    }

    private void onClickBack(GameObject go)
    {
        // After the proxy hides the screen, the whole view object is destroyed rather than kept
        // for reuse.
        Proxy.heroInfoProxy.hide();

        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// Time since the last scan. At 60 frames per second it passes 0.1 after about six or seven
    /// frames. Any extra time beyond 0.1 is dropped when it resets to 0.
    /// </summary>
    float updateDetal = 0;
    void Update()
    {
        updateDetal += Time.deltaTime;
        if (updateDetal >= 0.1f)
        {
            FindMaxItem();
            updateDetal = 0;
        }
    }

    /// <summary>
    /// 赠送
    /// </summary>
    private void onClickPresent(GameObject go)
    {
        // Opens the shop tip for the centered skin, not the worn one.
        Proxy.shopTipProxy.show(Proxy.heroInfoProxy.buySelectedSkinId, false);
    }

    /// <summary>
    /// 穿戴
    /// </summary>
    private void onClickWear(GameObject go)
    {
        // The centered skin becomes the worn one. The tip and the local hero record change happen
        // straight away, alongside sending the equip request and without waiting for a reply.
        Proxy.heroInfoProxy.selectedSkinId = Proxy.heroInfoProxy.buySelectedSkinId;
        Proxy.textTipProxy.addText("穿戴成功");
        new SkinEquipRqst(Proxy.heroInfoProxy.selectedSkinId).send();
        Model.userVo.getCommonHero(BaseData.SkinIdBaseMap[Proxy.heroInfoProxy.selectedSkinId].HeroId).SkinId = Proxy.heroInfoProxy.selectedSkinId;
        // Rebuilds the skin items so their states reflect the new worn skin. It does this without
        // moving the strip the player has scrolled.
        redrawWearSkinGrid();
    }

    public override void show()
    {
        // `init` must run first, because `base.show` and `redraw` use the fields it binds.
        init();
        base.show();
        Proxy.userMoneyProxy.show();
        //重置防御特效状态
        allDefeatEffectNum = 0;
        foreach (KeyValuePair<int, FightShowToolBaseVo> pair in BaseData.FightShowToolBaseMap)
        {
            FightShowToolBaseVo currFightShowToolBaseVo = pair.Value;
            // Counts only entries of the defeat effect type whose `ExpireTime` equals -1.
            if(currFightShowToolBaseVo.Type == (int)UserICType.DefeatEffect 
                && currFightShowToolBaseVo.ExpireTime == -1)
            {
                allDefeatEffectNum += 1;
            }
        }

        // Redraw runs after the count, so the red point compares against the fresh total. The
        // skill detail and chip panels then start closed.
        redraw();
        hideSkillDetailItem();
        MyHeroICChipTipPanel.Hide();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
        previewId = 0;

        if (heroModelItem != null)
        {
            heroModelItem.hide();
        }
    }
    //切换英雄
    public void redraw()
    {
        redrawSkillGrid();
        redrawFetter();
        redrawSkinGrid();
        redrawHeroDataPanel();
        redrawHeroBuyInfo();
        switchHeroBtn.IsNeedToHide();

        //更新防御动作/特效气泡状态
        updateHeroDefeatEffectBtnRedPoint();

        UpdateBtnStatus();

        this.UpdateHeroICChipGrade(Proxy.heroInfoProxy.heroId);
    }

    private void onClickAttrBtn(GameObject go)
    {
        Proxy.heroAttriProxy.show();
    }

    private void onClickEvalBtn(GameObject go)
    {
        // Looks up the hero of the worn skin. Ownership is checked on that hero's base skin, and
        // that base skin is what the medal view gets.
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[Proxy.heroInfoProxy.selectedSkinId];
        int skinId = Model.userVo.getBaseSkinId(skinIdBaseVo.HeroId);
        if (!Model.userVo.isSkinExist(skinId))
        {
            Proxy.textTipProxy.addText("还未拥有该英雄！");
            return;
        }
        Proxy.medalProxy.adornSkinId = skinId;
        Proxy.medalProxy.show(MedalTabEnum.adorn);
    }

    private void redrawHeroDataPanel()
    {
        heroDataPanel.updateData(new HeroDataPanelVo(Proxy.heroInfoProxy.heroId));
    }

    private void redrawSkillGrid()
    {
        // The grid has exactly two entries, `Skill1` and `Skill2`, in that order.
        HeroBaseVo baseHeroShowItemVo = BaseData.HeroBaseMap[Proxy.heroInfoProxy.heroId];
        this.skillList.Clear();
        this.skillList.Add(new HeroSkillItemVo(baseHeroShowItemVo.Skill1));
        this.skillList.Add(new HeroSkillItemVo(baseHeroShowItemVo.Skill2));
        this.skillGrid.flushData();
    }

    public void redrawHeroBuyInfo()
    {
        heroBuyInfo.show(Proxy.heroInfoProxy.selectedSkinId);
    }

    /// <summary>
    /// Lists every open skin (`IsOpen` equal to 1) of the current hero, in the order the table
    /// enumerates them. It then scrolls the strip so the worn skin sits at a set place.
    /// </summary>
    private void redrawSkinGrid()
    {
        this.skinList.Clear();
        List<int> heroList = new List<int>();
        int heroId = Proxy.heroInfoProxy.heroId;

        foreach (SkinIdBaseVo skinIdBaseVo in BaseData.SkinIdBaseMap.Values)
        {
            if (skinIdBaseVo.IsOpen != 1) continue;
            if (skinIdBaseVo.HeroId != heroId) continue;
            heroList.Add(skinIdBaseVo.Id);
        }
        for (int i = 0; i < heroList.Count; i++)
        {
            this.skinList.Add(new SkinItemVo(heroList[i]));
        }
        this.skinGrid.flushData();

        //滑动至指定位置
        SpringPanel.Stop((heroSkinSelected as UIScrollView).gameObject);
        // The x target is 297 - 168 × index. Index 0 gives 297 and index 2 gives -39. If the worn
        // skin is not in the list, the index is -1 and x is 465.
        var poition = this.skinList.FindIndex(x => x.skinId.Equals(Proxy.heroInfoProxy.selectedSkinId));
        changePositionToSelected((heroSkinSelected as UIScrollView).gameObject.transform, (heroSkinSelected as UIScrollView).gameObject.GetComponent<UIPanel>(),
           new Vector3(297 - 168 * poition, -122f));
        // Scanning right away updates the centered skin, model and buttons without waiting for the
        // next `Update` tick.
        FindMaxItem();
    }

    //滑动至指定位置的另一种方式,和原方法在结尾再drag一下效果相同
    public void changePositionToSelected(Transform mTrans, UIPanel mPanel, Vector3 pos)
    {
        var oldPos = mTrans.localPosition;
        var newPos = pos;
        mTrans.localPosition = newPos;

        var changeToPosAmount = newPos - oldPos;
        var oldOffset = mPanel.clipOffset;
        oldOffset.x -= changeToPosAmount.x;
        oldOffset.y -= changeToPosAmount.y;
        mPanel.clipOffset = oldOffset;
    }

    /// <summary>
    /// Rebuilds the list the same way as `redrawSkinGrid`, but does not scroll or scan. The strip
    /// stays where it is, and the next `Update` tick re-highlights the centered item.
    /// </summary>
    private void redrawWearSkinGrid()
    {
        this.skinList.Clear();
        List<int> heroList = new List<int>();
        int heroId = Proxy.heroInfoProxy.heroId;

        foreach (SkinIdBaseVo skinIdBaseVo in BaseData.SkinIdBaseMap.Values)
        {
            if (skinIdBaseVo.IsOpen != 1) continue;
            if (skinIdBaseVo.HeroId != heroId) continue;
            heroList.Add(skinIdBaseVo.Id);
        }
        for (int i = 0; i < heroList.Count; i++)
        {
            this.skinList.Add(new SkinItemVo(heroList[i]));
        }
        this.skinGrid.flushData();
    }

    /// <summary>
    /// Builds a header line, then a "with {partner}" line from `FetHero`, which is looked up
    /// whether or not a bonus row exists. Stat lines follow only when the bonus row exists, and
    /// only for nonzero stats. For example, `Live` 100 with every other stat 0 gives three lines.
    /// </summary>
    private void redrawFetter()
    {
        HeroBaseVo baseHeroShowItemVo = BaseData.HeroBaseMap[Proxy.heroInfoProxy.heroId];
        string str = "羁绊\n";
        str += string.Format("与{0}一起\n", BaseData.HeroBaseMap[baseHeroShowItemVo.FetHero].Name);
        if (BaseData.FettersBaseMap.ContainsKey(baseHeroShowItemVo.Fetters))
        {
            FettersBaseVo fettersBaseVo = BaseData.FettersBaseMap[baseHeroShowItemVo.Fetters];
            str += fettersBaseVo.Live == 0 ? "" : string.Format("生命值+{0}\n", fettersBaseVo.Live);
            str += fettersBaseVo.ReLive == 0 ? "" : string.Format("生命回复+{0}\n", fettersBaseVo.ReLive);
            str += fettersBaseVo.Att == 0 ? "" : string.Format("普通伤害+{0}\n", fettersBaseVo.Att);
            str += fettersBaseVo.AdAtt == 0 ? "" : string.Format("物理伤害+{0}\n", fettersBaseVo.AdAtt);
            str += fettersBaseVo.MagAtt == 0 ? "" : string.Format("法术伤害+{0}\n", fettersBaseVo.MagAtt);
        }
        fetter.text = str;
    }

    /// <summary>
    /// `HeroSkillItem` calls this on hover with its own x minus 176. The y is fixed at -84.4.
    /// </summary>
    public void showSkillDetailItem(int skillID, float positionX)
    {
        skillDetailItem.gameObject.SetActive(true);
        skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(positionX, -84.4f), Vector3.zero));
    }

    public void hideSkillDetailItem()
    {
        skillDetailItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Two passes over the active skin items under `skinGrid`. The first finds the item whose world
    /// position is nearest (-7, 2.4), ignoring z. Because it uses `&lt;=`, the later item wins a
    /// tie. The second pass enlarges that item, sets `buySelectedSkinId`, reloads the models if the
    /// skin changed, and chooses the buttons.
    /// </summary>
    public void FindMaxItem()
    {
        distance = 99999;

        foreach (var item_1 in skinGrid.GetComponentsInChildren<SkinItem>())
        {
            if (Vector2.Distance(item_1.transform.position, new Vector2(-7, 2.4f)) <= distance)
            {
                distance = Vector2.Distance(item_1.transform.position, new Vector2(-7, 2.4f));

                itemTag = item_1;
            }
        }

        foreach (var item_2 in skinGrid.GetComponentsInChildren<SkinItem>())
        {
            if (item_2 == itemTag)
            {
                item_2.transform.localScale = new Vector3(1, 1, 1);

                //更改中间英雄
                Proxy.heroInfoProxy.buySelectedSkinId = item_2.baseHeroShowItemVo.skinId;

                //当前skinID与之前的不同，则替换英雄模型
                if (previewId != item_2.baseHeroShowItemVo.skinId)
                {
                    //关闭宠物
                    heroPetModelItem.hide();

                    previewId = item_2.baseHeroShowItemVo.skinId;
                    heroModelItem.show(new HeroModelItemVo(Proxy.heroInfoProxy.buySelectedSkinId));

                    // For hero ids 34 and 78 the pet is placed at fixed local positions. Any other
                    // hero keeps whatever position the pet last had.
                    switch (Proxy.heroInfoProxy.heroId)
                    {
                        case 34:
                            heroPetModelItem.transform.localPosition = new Vector3(-415f, -110, 0);
                            break;
                        case 78:
                            heroPetModelItem.transform.localPosition = new Vector3(-397, 117, 0);
                            break;
                        default:
                            break;
                    }
                    //判断当前皮肤是否有宠物
                    HeroModelItemVo petVO = Utils.getHeroPetModelItemVo(Proxy.heroInfoProxy.buySelectedSkinId);
                    if (petVO != null) heroPetModelItem.show(petVO);

                    heroBuyInfo.show(Proxy.heroInfoProxy.buySelectedSkinId);
                }
                //按钮默认全部关闭，分类别后开启
                wearBtn.SetActive(false);
                buyButton.SetActive(false);
                armyButton.SetActive(false);
                btnActivity.SetActive(false);
                luckyButton.SetActive(false);
                btnPassport.SetActive(false);
                btnSeason.SetActive(false);

                //已拥有

                if (Model.userVo.isSkinExist(item_2.baseHeroShowItemVo.skinId))
                {
                    if (item_2.baseHeroShowItemVo.skinId != Proxy.heroInfoProxy.selectedSkinId)
                    {
                        wearBtn.SetActive(true);
                        item_2.updateState(SkinItemState.skinSelected);
                    }
                    else
                    {
                        item_2.updateState(SkinItemState.skinWear);
                    }
                }
                else
                {
                    // For unowned skins the checks run in this order: rank only (season button),
                    // holiday (no button), passport, activity, then buy. An unowned base skin gets
                    // no button and no state change.
                    if (item_2.RankOnly())
                    {
                        btnSeason.SetActive(true);
                        item_2.updateState(SkinItemState.skinSelected);
                    }
                    else if (item_2.isHoliday())
                    {
                        item_2.updateState(SkinItemState.skinSelected);
                    }
                    else if (item_2.isPassport())
                    {
                        btnPassport.SetActive(true);
                        item_2.updateState(SkinItemState.skinSelected);
                    }
                    else if (item_2.isActivity())
                    {
                        btnActivity.SetActive(true);
                        item_2.updateState(SkinItemState.skinSelected);
                    }
                    else//是购买还是赠送
                    {
                        var oneSkinIdBaseVo = BaseData.SkinIdBaseMap[item_2.baseHeroShowItemVo.skinId];
                        int baseSkinId = Model.userVo.getBaseSkinId(oneSkinIdBaseVo.HeroId);
                        if (baseSkinId != oneSkinIdBaseVo.Id)
                        {
                            buyButton.SetActive(true);
                            item_2.updateState(SkinItemState.skinSelectedBuy);
                        }
                    }
                }
            }
            else
            {
                // Non-centered items shrink to 0.8 and return to the state their data object
                // gives.
                item_2.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                item_2.updateState();
            }
        }
    }
    
    /// <summary>
    /// 检测是否需要展示气泡
    /// </summary>
    private void updateHeroDefeatEffectBtnRedPoint()
    {
        //检测之前保存的防御特效数量是否小于获取到的总数量
        int mHeroDefeatEffectNum = PlayerPrefs.GetInt("HeroDefeatEffectNum");
        if(mHeroDefeatEffectNum >= allDefeatEffectNum)
        {
            Img_redPoint.SetActive(false);
        }
        else
        {
            Img_redPoint.SetActive(true);
        }
    }

    public void UpdateHeroICChipGrade(int heroId)
    {
        // Only `grade` is used here. It picks the label and, for grades above 0, the sprite name,
        // so grade 3 gives `"Img_IC3"`. Grade 0 hides the image.
        int grade = 0, nextLv = 0;
        Model.userVo.CalAwakeGradeAndLv((HERO_ID)heroId, out grade, out nextLv);

        // The two children are looked up again on every call.
        var imgRank = Utils.FindChildByType<UISprite>(this.heroICChipBtn.transform, "Img_ICClipGrade");
        var txtRank = Utils.FindChildByType<UILabel>(this.heroICChipBtn.transform, "Txt_ICClipLv");
        txtRank.text = this.gradeStrArr[grade];
        if (grade == 0)
        {
            imgRank.gameObject.SetActive(false);
        }
        else
        {
            imgRank.gameObject.SetActive(true);
            imgRank.spriteName = $"Img_IC{grade}";
        }
    }

    public void UpdateBtnStatus()
    {
    }
}

/// <summary>
/// Passes `false` to the base constructor along with the skill id.
/// </summary>
public class HeroSkillItemVo : BaseSkillItemVo
{
    public HeroSkillItemVo(int skillId) : base(skillId, false)
    {

    }
}
public class HeroSkillItem : BaseSkillItem
{
    public HeroSkillItemVo heroSkillItemVo;
    protected override void initItem()
    {
        base.initItem();
        // Added with `+=`, so handlers that are already attached stay.
        UIEventListener.Get(gameObject).onHover += onPressItem;
    }

    /// <summary>
    /// Hooked to hover, so `isPress` is the hover state. Entering shows the skill detail 176 units
    /// left of this item, and leaving hides it. Nothing happens unless the hero view exists and is
    /// active.
    /// </summary>
    private void onPressItem(GameObject go, bool isPress)
    {
        if (Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
        {
            if (isPress)
            {
                Proxy.heroInfoProxy.view.showSkillDetailItem(heroSkillItemVo.skillId, transform.localPosition.x - 176f);
            }
            else
            {
                Proxy.heroInfoProxy.view.hideSkillDetailItem();
            }
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        heroSkillItemVo = data as HeroSkillItemVo;
        // Data that is null or not a `HeroSkillItemVo` hides the item.
        if (heroSkillItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}
/// <summary>
/// The state is chosen in priority order. Skin types 4, 7, 8 and 9 are checked before ownership, so
/// they override it. Owned skins then split into worn and had. Anything left becomes
/// `buyOrPresent`.
/// </summary>
public class SkinItemVo : BaseHeroShowItemVo
{
    public SkinItemState currentState;
    public List<ShopHeroCostItemVo> costList = new List<ShopHeroCostItemVo>();
    public SkinItemVo(int skinId) : base(skinId)
    {
        var skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        if(skinIdBaseVo.Type == 4)
        {
            this.currentState = SkinItemState.rankOnly;
        }
        else if (skinIdBaseVo.Type == 7)
        {
            this.currentState = SkinItemState.passport;
        }
        else if (skinIdBaseVo.Type == 8)
        {
            this.currentState = SkinItemState.holiday;
        }
        else if (skinIdBaseVo.Type == 9)
        {
            currentState = SkinItemState.activity;
        }
        else if (Model.userVo.isSkinExist(skinId))
        {

            if (skinId == Proxy.heroInfoProxy.selectedSkinId)
            {
                this.currentState = SkinItemState.skinWear;
            }
            else
            {
                this.currentState = SkinItemState.skinHad;
            }
        }
        else
        {
            this.currentState = SkinItemState.buyOrPresent;
        }
        this.costList.Clear();
        // A cost entry is added only when `Num1` is nonzero. The entry itself uses `Num` together
        // with the shop discount for this skin.
        if (skinIdBaseVo.Num1 != 0)
        {
            int discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.SKIN, skinIdBaseVo.Id);
            costList.Add(new ShopHeroCostItemVo(protocol.ITEM_TYPE.DIAM, discount, skinIdBaseVo.Num));
        }
    }
}
/// <summary>
/// `FindMaxItem` uses its scale and highlight. Its category checks read the state from its data
/// object.
/// </summary>
public class SkinItem : BaseHeroShowItem
{
    private UIState uiState;
    public DataGroup costGrid;

    private SkinItemState voState;
    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();
        Utils.setUiItemWithSameName(this, new string[] { "costGrid" });
        costGrid.init(null, typeof(ShopHeroCostItem));
        UIEventListener.Get(gameObject).onClick = onClick;
    }

    private void onClick(GameObject go)
    {

    }

    /// <summary>
    /// Listening only while enabled means hidden items ignore hero and skin updates. Removing in
    /// `OnDisable` keeps the add and remove calls paired.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(protocol.ITEM_TYPE.HERO.ToString(), this.onHeroUpdate);
        Model.eventManager.addEventListener(protocol.ITEM_TYPE.SKIN.ToString(), this.onSkinUpdate);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(protocol.ITEM_TYPE.HERO.ToString(), this.onHeroUpdate);
        Model.eventManager.removeEventListener(protocol.ITEM_TYPE.SKIN.ToString(), this.onSkinUpdate);
    }

    /// <summary>
    /// Rebuilds its data object when the updated hero is this skin's hero, so the state is
    /// recomputed from current ownership.
    /// </summary>
    private void onHeroUpdate(GameEventArgs e)
    {
        protocol.CommonItem data = e.data as protocol.CommonItem;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[baseHeroShowItemVo.skinId];
        if (data.ItemId == skinIdBaseVo.HeroId)
        {
            updateData(new SkinItemVo(baseHeroShowItemVo.skinId));
        }
    }

    private void onSkinUpdate(GameEventArgs e)
    {
        protocol.CommonItem data = e.data as protocol.CommonItem;
        // Same as above, but matched on the skin id itself.
        if (data.ItemId == baseHeroShowItemVo.skinId)
        {
            updateData(new SkinItemVo(baseHeroShowItemVo.skinId));
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        SkinItemVo skinItemVo = data as SkinItemVo;
        if (skinItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        // The data object's state is kept so the `updateState()` overload without arguments can
        // restore it after a highlight.
        voState = skinItemVo.currentState;
        gameObject.SetActive(true);
        uiState.ChangeToState(skinItemVo.currentState.ToString());
        costGrid.flushData(skinItemVo.costList);
    }

    /// <summary>
    /// Applies a temporary highlight state by its enum name without touching `voState`.
    /// </summary>
    public void updateState(SkinItemState skinItemState)
    {
        uiState.ChangeToState(skinItemState.ToString());
    }

    public void updateState()
    {
        uiState.ChangeToState(voState.ToString());
    }

    /// <summary>
    /// These checks read `voState`, so they report the category set by the skin type, not the
    /// highlight.
    /// </summary>
    public bool RankOnly()
    {
        return voState == SkinItemState.rankOnly;
    }

    public bool isPassport()
    {
        return voState == SkinItemState.passport;
    }

    public bool isHoliday()
    {
        return voState == SkinItemState.holiday;
    }

    public bool isActivity()
    {
        return voState == SkinItemState.activity;
    }
}
public class SwitchHeroBtn : MonoBehaviour
{
    public GameObject nextHero;
    public GameObject previewHero;

    private void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "nextHero" });
        Utils.setUiItemWithSameName(this, new string[] { "previewHero" });
        UIEventListener.Get(nextHero).onClick += OnCLickNextHero;
        UIEventListener.Get(previewHero).onClick += OnClickPreviewHero;
    }

    /// <summary>
    /// Works on the hero id as a number: previous hides at ids 1 and below, and next hides once the
    /// id reaches `heroMax`. For example, with `heroMax` 40, id 40 hides next and id 39 shows it.
    /// The click handlers move by list position instead.
    /// </summary>
    public void IsNeedToHide()
    {
        if (Proxy.heroInfoProxy.heroId <= 1)
        {
            previewHero.SetActive(false);
        }
        else
        {
            previewHero.SetActive(true);
        }
        if (Proxy.heroInfoProxy.heroId > Proxy.heroProxy.heroMax-1)
        {
            nextHero.SetActive(false);
        }
        else
        {
            nextHero.SetActive(true);
        }
    }

    /// <summary>
    /// 下一个英雄
    /// </summary>
    /// <param name="go"></param>
    private void OnCLickNextHero(GameObject go)
    {
        int skinId = Model.userVo.getBaseSkinId(Proxy.heroInfoProxy.heroId);        
        //下一个英雄位置
        int index = Proxy.heroProxy.getHeroList(HeroListTypeEnum.heroList).FindIndex(x => x == skinId);
        // 如果已经进到尾部了
        if (index + 1 > Proxy.heroProxy.getHeroList(HeroListTypeEnum.heroList).Count - 1)
        {
            return;
        }

        Proxy.heroInfoProxy.heroId = BaseData.SkinIdBaseMap[Proxy.heroProxy.getHeroList(HeroListTypeEnum.heroList)[index + 1]].HeroId;
        Debug.Log(Proxy.heroInfoProxy.heroId);
        if (Model.userVo.getCommonHero(Proxy.heroInfoProxy.heroId) != null)
        {
            Proxy.heroInfoProxy.selectedSkinId = Model.userVo.getCommonHero(Proxy.heroInfoProxy.heroId).SkinId;
        }
        else
        {
            Proxy.heroInfoProxy.selectedSkinId = Proxy.heroProxy.getSkinList(HeroListTypeEnum.heroList, Proxy.heroInfoProxy.heroId)[0];
        }
        //单示窗口中的依然要跳转
        if (Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
        {
            Proxy.heroInfoProxy.view.redraw();
        }
    }
    /// <summary>
    /// 上一个英雄
    /// </summary>
    /// <param name="go"></param>
    private void OnClickPreviewHero(GameObject go)
    {
        int skinId = Model.userVo.getBaseSkinId(Proxy.heroInfoProxy.heroId);        
        int index = Proxy.heroProxy.getHeroList(HeroListTypeEnum.heroList).FindIndex(x => x == skinId);
        // 如果已经到头部了
        if (index - 1 < 0)
        {
            return;
        }

        Proxy.heroInfoProxy.heroId = BaseData.SkinIdBaseMap[Proxy.heroProxy.getHeroList(HeroListTypeEnum.heroList)[index - 1]].HeroId;
        if (Model.userVo.getCommonHero(Proxy.heroInfoProxy.heroId) != null)
        {
            Proxy.heroInfoProxy.selectedSkinId = Model.userVo.getCommonHero(Proxy.heroInfoProxy.heroId).SkinId;
        }
        else
        {
            Proxy.heroInfoProxy.selectedSkinId = Proxy.heroProxy.getSkinList(HeroListTypeEnum.heroList, Proxy.heroInfoProxy.heroId)[0];
        }
        //单示窗口中的依然要跳转
        if (Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
        {
            Proxy.heroInfoProxy.view.redraw();
        }
    }
}

public class HeroPkItemVo
{

    public bool isShowRight;
    public int battleNum;
    public int rankNum;
    /// <summary>
    /// With a rank number the right side is shown. The one-argument constructor turns it off and
    /// leaves `rankNum` at 0.
    /// </summary>
    public HeroPkItemVo(int battleNum, int rankNum)
    {
        this.isShowRight = true;
        this.battleNum = battleNum;
        this.rankNum = rankNum;
    }

    public HeroPkItemVo(int battleNum)
    {
        this.isShowRight = false;
        this.battleNum = battleNum;
    }
}
