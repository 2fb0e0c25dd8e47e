/*
 * Coordinates the medal screens. It keeps UI selection state (tab, shop level, skin IDs, recommend
 * data, batch prices) and, once init has run, handles seventeen server message types. Each handler
 * first writes the response into Model.userVo or Model.medalVo and only then redraws the panels
 * that are active in the hierarchy. redrawAdorn is the shared refresh for the adorn screen and
 * re-derives the selected page from the adorn hero's bound page. The remaining methods map
 * attribute codes, icons and skin IDs to display values.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalProxy : UIProxy<MedalView>
{
    public void show(MedalTabEnum selectedTab)
    {
        this.selectedTab = selectedTab;
        show();
    }

    public MedalTabEnum selectedTab;

    public int selectedSkillIndex;

    public int selectedShopTab;

    /// <summary>
    /// Read by MedalLevelItemVo to mark the matching level tab as selected when the tab data is
    /// built.
    /// </summary>
    public int selectedShopLevel;

    public bool hasRqstAdornList;

    //------------------------------Skin------------------------------

    public int adornSkinId = 1;

    public int recommendSkinId = 1;

    public MedalHeroEnum medalHeroEnum;

    public List<int> selectedMedalLevel = new List<int>();

    //----------------------------Rank--------------------------------

    public List<CommonArenaRank> rankList;

    //------------------------------roll------------------------------

    public string[] medalAttrNames = new string[] { "全部", "生命值", "生命回复", "普通伤害", "物理伤害", "法术伤害", "护甲穿透", "法术穿透", "护甲", "魔法抗性", "暴击几率", "暴击抗性" };

    /// <summary>
    /// Emptied and refilled from the entry list of each onMedalBatchPrice response.
    /// </summary>
    public Dictionary<int, int> level2Price = new Dictionary<int, int>();

    public MedalRecommendPageVo medalRecommendPageVo;

    /// <summary>
    /// Used as the page name in onMedalRecommendLook; the value it holds when that response arrives
    /// is the one used.
    /// </summary>
    public string recommendLookName;

    protected override void init()
    {
        // The base init runs first, then seventeen handlers are registered with MsgManager.
        base.init();

        MsgManager.Instance.addEventListener(MSG.MedalDraw, onMedalDraw);
        MsgManager.Instance.addEventListener(MSG.MedalBuy, onMedalBuy);
        MsgManager.Instance.addEventListener(MSG.MedalAdornList, onMedalAdornList);
        MsgManager.Instance.addEventListener(MSG.MedalAdornBuy, onMedalAdornBuy);
        MsgManager.Instance.addEventListener(MSG.MedalUp, onMedalUp);
        MsgManager.Instance.addEventListener(MSG.MedalDown, onMedalDown);
        MsgManager.Instance.addEventListener(MSG.MedalOpenPage, onMedalOpenPage);
        MsgManager.Instance.addEventListener(MSG.MedalPageBind, onMedalPageBind);
        MsgManager.Instance.addEventListener(MSG.MedalSkillActive, onMedalSkillActive);
        MsgManager.Instance.addEventListener(MSG.MedalSkillEquip, onMedalSkillEquip);
        MsgManager.Instance.addEventListener(MSG.MedalAllDown, onMedalAllDown);
        MsgManager.Instance.addEventListener(MSG.MedalSell, onMedalSell);
        MsgManager.Instance.addEventListener(MSG.MedalBatchPrice, onMedalBatchPrice);
        MsgManager.Instance.addEventListener(MSG.MedalSellBatch, onMedalSellBatch);

        //勋章排行
        MsgManager.Instance.addEventListener(MSG.RankList, onRankList);

        //勋章推荐
        MsgManager.Instance.addEventListener(MSG.MedalRecommendLook, onMedalRecommendLook);
        MsgManager.Instance.addEventListener(MSG.MedalRecommendFirst, onMedalRecommendFirst);
    }

    public void onRankList(GameEventArgs e)
    {
        RankListResponse rankListResponse = (e.data as Message).response.rankListResponse;
        // The rank type is read from the request NetManager holds for MSG.RankList rather than
        // from the response, and any type other than MEDAL_RECOMMEND is ignored.
        RankListRequest rankListRequest = NetManager.Instance.getRqstMessage(MSG.RankList).request.rankListRequest;

        if (rankListRequest.rankType == RANK_TYPE.MEDAL_RECOMMEND)
        {
            rankList = rankListResponse.rankList;
            if (view.medalRecommendPanel.medalRecommendMorePanel.gameObject.activeInHierarchy)
            {
                view.medalRecommendPanel.medalRecommendMorePanel.redraw();
            }
        }
    }

    public void onMedalRecommendLook(GameEventArgs e)
    {
        MedalRecommendLookResponse medalRecommendLookResponse = (e.data as Message).response.medalRecommendLookResponse;

        // The whole response is ignored unless the "more" recommend panel is open. If it is open,
        // that panel is closed, and an empty medal string keeps the previous medalRecommendPageVo.
        if (view.medalRecommendPanel.medalRecommendMorePanel.gameObject.activeInHierarchy)
        {
            view.medalRecommendPanel.medalRecommendMorePanel.hide();

            if (!string.IsNullOrEmpty(medalRecommendLookResponse.medal))
            {
                medalRecommendPageVo = new MedalRecommendPageVo(medalRecommendLookResponse.medal, recommendLookName);
            }

            if (view.medalRecommendPanel.gameObject.activeInHierarchy)
            {
                view.medalRecommendPanel.medalBaseRecommendPanel.redraw();
                view.medalRecommendPanel.redraw();
            }
        }
    }

    public void onMedalRecommendFirst(GameEventArgs e)
    {
        MedalRecommendFirstResponse medalRecommendFirstResponse = (e.data as Message).response.medalRecommendFirstResponse;

        // As in onMedalRecommendLook, an empty medal string keeps the previous page. The recommend
        // screen and the adorn screen's recommend panel are each redrawn only if active.
        if (!string.IsNullOrEmpty(medalRecommendFirstResponse.medal))
        {
            medalRecommendPageVo = new MedalRecommendPageVo(medalRecommendFirstResponse.medal, medalRecommendFirstResponse.name);
        }

        if (view.medalRecommendPanel.gameObject.activeInHierarchy)
        {
            view.medalRecommendPanel.medalBaseRecommendPanel.redraw();
            view.medalRecommendPanel.redraw();
        }

        if (view.medalAdornPanel.medalBaseRecommendPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalBaseRecommendPanel.redraw();
        }
    }

    public void onMedalDraw(GameEventArgs e)
    {
        MedalDrawResponse medalDrawResponse = (e.data as Message).response.medalDrawResponse;
        Model.userVo.update(medalDrawResponse.commonUpdate);

        List<CommonItem> itemList = new List<CommonItem>();
        List<CommonItem> medalList = new List<CommonItem>();

        // Items of type MEDAL_ID go to the draw reward panel and all others go to the generic
        // reward tip. The medal panel opens inside the callback given to rewardTipProxy.show, not
        // directly.
        foreach (CommonItem commonItem in medalDrawResponse.commonUpdate.addItemList)
        {
            if (commonItem.ItemType == ITEM_TYPE.MEDAL_ID)
            {
                medalList.Add(commonItem);
            }
            else
            {
                itemList.Add(commonItem);
            }
        }

        Proxy.rewardTipProxy.updateReward(itemList);
        Proxy.rewardTipProxy.show(delegate()
                {
                    view.medalDrawPanel.medalDrawRewardPanel.show(medalList);
                });
    }

    public void onMedalBuy(GameEventArgs e)
    {
        MedalBuyResponse medalBuyResponse = (e.data as Message).response.medalBuyResponse;
        Model.userVo.update(medalBuyResponse.commonUpdate);

        Proxy.textTipProxy.addText("购买成功");

        // After the tip, the shop view and the shop tip view are each redrawn only if active, and
        // then redrawAdorn refreshes the adorn screen.
        if (View.medalShopView.gameObject.activeInHierarchy)
        {
            View.medalShopView.redraw();
        }

        if (View.medalShopTipView.gameObject.activeInHierarchy)
        {
            View.medalShopTipView.redraw();
        }

        redrawAdorn();
    }

    public void onMedalAdornList(GameEventArgs e)
    {
        MedalAdornListResponse medalAdornListResponse = (e.data as Message).response.medalAdornListResponse;
        // Page data is merged before the slot list, the same order every handler here uses when a
        // response carries both.
        Model.medalVo.update(medalAdornListResponse.commonMedalPage);
        Model.medalVo.update(medalAdornListResponse.commonMedalAdornList);

        redrawAdorn();
    }

    public void onMedalAdornBuy(GameEventArgs e)
    {
        MedalAdornBuyResponse medalAdornBuyResponse = (e.data as Message).response.medalAdornBuyResponse;
        Model.userVo.update(medalAdornBuyResponse.commonUpdate);
        Model.medalVo.update(medalAdornBuyResponse.commonMedalAdornList);

        redrawAdorn();
    }

    public void onMedalUp(GameEventArgs e)
    {
        MedalUpResponse medalUpResponse = (e.data as Message).response.medalUpResponse;
        // Only the model is updated here: MedalInfoItem has already updated the adorned medal
        // locally and started the effect when it sent the request.
        Model.medalVo.update(medalUpResponse.commonMedalAdornList);
    }

    public void onMedalDown(GameEventArgs e)
    {
        MedalDownResponse medalDownResponse = (e.data as Message).response.medalDownResponse;
        Model.medalVo.update(medalDownResponse.commonMedalPage);
        Model.medalVo.update(medalDownResponse.commonMedalAdornList);

        // Unlike redrawAdorn, a removal closes the detail panel and opens the medal list if it is
        // not showing; MedalListPanel.show performs its own redraw.
        if (view.medalAdornPanel.gameObject.activeInHierarchy)
        {
            resetSelectedPage();
            view.medalAdornPanel.redraw();
        }

        if (view.medalAdornPanel.medalDetailPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalDetailPanel.hide();
        }

        if (!view.medalAdornPanel.medalListPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalListPanel.show();
        }
    }

    public void onMedalOpenPage(GameEventArgs e)
    {
        MedalOpenPageResponse medalOpenPageResponse = (e.data as Message).response.medalOpenPageResponse;
        Model.userVo.update(medalOpenPageResponse.commonUpdate);
        Model.userVo.update(medalOpenPageResponse.heroListUpdate);
        Model.medalVo.update(medalOpenPageResponse.commonMedalPage);
        Model.medalVo.update(medalOpenPageResponse.commonMedalAdornList);

        redrawAdorn();
    }

    public void onMedalPageBind(GameEventArgs e)
    {
        MedalPageBindResponse medalPageBindResponse = (e.data as Message).response.medalPageBindResponse;
        // The hero list is updated before redrawAdorn, whose resetSelectedPage reads the adorn
        // hero's MedalPage from Model.userVo.
        Model.userVo.update(medalPageBindResponse.heroListUpdate);
        Model.medalVo.update(medalPageBindResponse.commonMedalPage);
        Model.medalVo.update(medalPageBindResponse.commonMedalAdornList);

        Proxy.textTipProxy.addText("英雄成功绑定勋章页！");

        redrawAdorn();
    }

    public void onMedalSkillActive(GameEventArgs e)
    {
        MedalSkillActiveResponse medalSkillActiveResponse = (e.data as Message).response.medalSkillActiveResponse;
        Model.userVo.update(medalSkillActiveResponse.commonUpdate);
        Model.medalVo.update(medalSkillActiveResponse.commonMedalPage);

        // Only the skill panel is redrawn here, and only if it is active.
        if (view.medalAdornPanel.medalSkillPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalSkillPanel.redraw();
        }
    }

    public void onMedalSkillEquip(GameEventArgs e)
    {
        MedalSkillEquipResponse medalSkillEquipResponse = (e.data as Message).response.medalSkillEquipResponse;
        Model.medalVo.update(medalSkillEquipResponse.commonMedalPage);

        // The detail panel and the skill panel are each redrawn only when active.
        if (view.medalAdornPanel.medalDetailPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalDetailPanel.redraw();
        }

        if (view.medalAdornPanel.medalSkillPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalSkillPanel.redraw();
        }
    }

    public void onMedalAllDown(GameEventArgs e)
    {
        MedalAllDownResponse medalAllDownResponse = (e.data as Message).response.medalAllDownResponse;
        Model.medalVo.update(medalAllDownResponse.commonMedalPage);
        Model.medalVo.update(medalAllDownResponse.commonMedalAdornList);

        redrawAdorn();
    }

    public void onMedalSell(GameEventArgs e)
    {
        MedalSellResponse medalSellResponse = (e.data as Message).response.medalSellResponse;
        Model.userVo.update( medalSellResponse.commonUpdate );

        Proxy.textTipProxy.addText("出售成功");

        if (View.medalShopView.gameObject.activeInHierarchy)
        {
            View.medalShopView.redraw();
        }

        if (View.medalShopTipView.gameObject.activeInHierarchy)
        {
            View.medalShopTipView.redraw();
        }

        redrawAdorn();
    }

    public void onMedalBatchPrice(GameEventArgs e)
    {
        MedalBatchPriceResponse medalBatchPriceResponse = (e.data as Message).response.medalBatchPriceResponse;

        // The map is emptied first, so a null entry list leaves it empty; Dictionary.Add throws if
        // the response repeats a key.
        level2Price.Clear();
        if (medalBatchPriceResponse.medalBatchPrice != null)
        {
            for (int i = 0; i < medalBatchPriceResponse.medalBatchPrice.Count; i++)
            {
                MedalBatchPriceResponse.MedalBatchPriceEntry medalBatchPriceEntry = medalBatchPriceResponse.medalBatchPrice[i];
                level2Price.Add(medalBatchPriceEntry.key, medalBatchPriceEntry.value);
            }
        }

        if (View.medalShopView.medalBatchSellPanel.gameObject.activeInHierarchy)
        {
            View.medalShopView.medalBatchSellPanel.redraw();
        }
    }

    public void onMedalSellBatch(GameEventArgs e)
    {
        MedalSellBatchResponse medalSellBatchResponse = (e.data as Message).response.medalSellBatchResponse;
        // Batch selling redraws only the shop view; unlike onMedalSell, it skips the shop tip view
        // and the adorn refresh.
        Model.userVo.update( medalSellBatchResponse.commonUpdate );

        Proxy.textTipProxy.addText("出售成功");

        if (View.medalShopView.gameObject.activeInHierarchy)
        {
            View.medalShopView.redraw();
        }
    }

    private void redrawAdorn()
    {
        // The selected page is reset from the adorn hero's MedalPage before the adorn panel
        // redraw. Each sub-panel is checked on its own, and activeInHierarchy is false whenever a
        // parent is inactive.
        if (view.medalAdornPanel.gameObject.activeInHierarchy)
        {
            resetSelectedPage();
            view.medalAdornPanel.redraw();
        }

        if (view.medalAdornPanel.medalDetailPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalDetailPanel.redraw();
        }

        if (view.medalAdornPanel.medalListPanel.gameObject.activeInHierarchy)
        {
            view.medalAdornPanel.medalListPanel.redraw();
        }
    }

    public string getMedalAttrName(int attr)
    {
        // Valid codes run from 0 to 11, where 0 is the "全部" entry; any other value throws
        // IndexOutOfRangeException.
        return medalAttrNames[attr];
    }

    public string getMedalIcon(int type, int subType)
    {
        // Type 2 and subType 3 give "medal2_3".
        return string.Format("medal{0}_{1}", type, subType);
    }

    public string getMedalSkillIcon(int id)
    {
        // An ID of 105 gives "skill_icon_105".
        return string.Format("skill_icon_{0}", id);
    }

    /// <summary>
    /// 1.生命值
    /// 2.生命回复
    /// 3.普通伤害
    /// 4.物理伤害
    /// 5.法术伤害
    /// 6.护甲穿透
    /// 7.法术穿透
    /// 8.护甲
    /// 9.魔法抗性
    /// 10.暴击几率
    /// 11.暴击抗性
    /// </summary>
    /// <param name="attr"></param>
    /// <returns></returns>
    public float getMedalAttrValue(MedalBaseVo medalBaseVo, int attr)
    {
        // Codes match medalAttrNames indices 1 to 11; any other code, including 0, returns 0.
        switch (attr)
        {
            case 1: return medalBaseVo.Live;
            case 2: return medalBaseVo.ReLive;
            case 3: return medalBaseVo.Att;
            case 4: return medalBaseVo.AdAtt;
            case 5: return medalBaseVo.MagAtt;
            case 6: return medalBaseVo.AdPen;
            case 7: return medalBaseVo.MagPen;
            case 8: return medalBaseVo.AdDef;
            case 9: return medalBaseVo.MagDef;
            case 10: return medalBaseVo.Crit;
            case 11: return medalBaseVo.Res;
        }

        return 0;
    }

    /// <summary>
    /// 获取adorn hero ID
    /// </summary>
    /// <returns></returns>
    public int getAdornHeroId()
    {
        // adornSkinId starts at 1 and is changed by initAdornSkinId. This returns the hero of that
        // skin, which is the hero MedalPageSelectItem binds pages to.
        SkinIdBaseVo baseVo = BaseData.SkinIdBaseMap[adornSkinId];
        return baseVo.HeroId;
    }

    /// <summary>
    /// 获取recommend hero ID
    /// </summary>
    /// <returns></returns>
    public int getRecommendHeroId()
    {
        // The same lookup for recommendSkinId, which also starts at 1.
        SkinIdBaseVo baseVo = BaseData.SkinIdBaseMap[recommendSkinId];
        return baseVo.HeroId;
    }

    public void initRecommendPageVo(int skinId)
    {
        SkinIdBaseVo baseVo = BaseData.SkinIdBaseMap[skinId];
        int heroID = baseVo.HeroId;
        // Replaces any current recommend page with a new one built for the skin's hero.
        medalRecommendPageVo = new MedalRecommendPageVo(heroID);
    }

    public void initAdornSkinId(int skinId)
    {
        adornSkinId = skinId;

        CommonHero commonHero = Model.userVo.getCommonHero(getAdornHeroId());
        // The adorn list is requested only when the hero's MedalPage is non-zero.
        // resetSelectedPage still runs at once on the current model data, and onMedalAdornList
        // redraws when the reply arrives.
        if (commonHero.MedalPage != 0)
        {
            new MedalAdornListRqst(getAdornHeroId()).send();
        }
        resetSelectedPage();
    }

    public void resetSelectedPage()
    {
        CommonHero commonHero = Model.userVo.getCommonHero(getAdornHeroId());
        // Passes the adorn hero's bound page number to Model.medalVo.
        Model.medalVo.resetSelectedPage(commonHero.MedalPage);
    }
}
