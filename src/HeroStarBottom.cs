/*
 * Bottom panel of the hero star-up screen for the hero in Proxy.heroStarTipProxy.heroId. It shows
 * the per-star attribute bonuses, the cost of the next star, the hero icon, the universal-crystal
 * toggle and the owned universal crystals. getTheCommonItem, run during redraw, sets the coin cost
 * in item3 and the heroStarGood flag. It also writes the diamond shortfall for one star and for up
 * to ten stars into Proxy.heroStarExchangeTipProxy. The star buttons rely on those values, so
 * redraw must have run before they are clicked.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class HeroStarBottom : MonoBehaviour
{
    //grid Component
    public DataGroup tabGrid;
    public DataGroup heroStarGrid;
    public UIScrollView heroStarRewardItems;
    public HeroItem heroItem;
    //btn
    public GameObject btnStar;
    public GameObject btnQuickStar;
    public GameObject btnUniversal;
    public GameObject universalSelected;
    public BaseCostItem baseCostItem;
    //attribute
    private int starLevel;
    /// <summary>
    /// True when owned material and shards, counting universal crystals if enabled, cover the next
    /// star; coins are checked separately in the click handlers.
    /// </summary>
    private bool heroStarGood = false;

    private bool isInit = false;

    #region list
    public List<HeroStarAttributeItemVo> HeroAttriItemVos = new List<HeroStarAttributeItemVo>();
    public List<MailRewardItemVo> heroStarRewardItemVos = new List<MailRewardItemVo>();
    #endregion

    /// <summary>
    /// Coin cost of the next star, replaced by getTheCommonItem and read by the click handlers.
    /// </summary>
    CommonItem item3 = new CommonItem();


    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "heroStarRewardItems", "btnStar", "btnQuickStar", "btnUniversal",  }, "");
        Utils.setUiItemWithSameName(this, new string[] { "heroStarGrid" }, "heroStarRewardItems");
        Utils.setUiItemWithSameName(this, new string[] { "universalSelected" }, "btnUniversal");
        Utils.addUIItemComponent(this, new string[] { "heroItem" }, "");
        tabGrid.init(HeroAttriItemVos, typeof(HeroStarAttributeItem));
        heroStarGrid.init(heroStarRewardItemVos, typeof(MailRewardItem));
        UIEventListener.Get(btnStar).onClick = onClickBtnStar;
        UIEventListener.Get(btnQuickStar).onClick = onClickQuickStar;
        UIEventListener.Get(btnUniversal).onClick = onClickUniversal;
    }

    /// <summary>
    /// Quick star sends a ten-star request. Before the checks run it sets showSwitch to Ten, so an
    /// exchange tip opened by heroStarEnough knows which cost to offer.
    /// </summary>
    private void onClickQuickStar(GameObject go)
    {
        if (starLevel >= 50)
        {
            Proxy.textTipProxy.addText("已达到最大星级");
            return;
        }
        Proxy.heroStarExchangeTipProxy.showSwitch = HeroStarQuickTip.Ten;
        if (!heroStarEnough())
            return;
        if (Model.userVo.getItemValue(item3) < item3.ItemNum)
        {
            Proxy.textTipProxy.addText("银币不足");
            return;
        }
        new HeroUpgradeStarQuickRqst(Proxy.heroStarTipProxy.heroId, Proxy.heroStarTipProxy.isUseUniversal).send();
    }

    private void onClickBtnStar(GameObject go)
    {
        if (starLevel >= 50)
        {
            Proxy.textTipProxy.addText("已达到最大星级");
            return;
        }
        Proxy.heroStarExchangeTipProxy.showSwitch = HeroStarQuickTip.One;
        if (!heroStarEnough())
            return;
        if (Model.userVo.getItemValue(item3) < item3.ItemNum)
        {
            Proxy.textTipProxy.addText("银币不足");
            return;
        }
        new HeroUpgradeStarRqst(Proxy.heroStarTipProxy.heroId, Proxy.heroStarTipProxy.isUseUniversal).send();
    }

    private void onClickUniversal(GameObject go)
    {
        // Toggling changes how many shards count, so the cost and shortfall are recomputed and the
        // checkmark is redrawn.
        Proxy.heroStarTipProxy.isUseUniversal = !Proxy.heroStarTipProxy.isUseUniversal;
        Proxy.heroStarTipProxy.saveFullscreen();
        redrawHeroStarReward();
        redrawUniversal();
    }

    private bool heroStarEnough()
    {
        if (!heroStarGood)
        {
            // A shortfall opens the exchange tip, which reads the diamond amounts and showSwitch
            // already stored on its proxy.
            Proxy.heroStarExchangeTipProxy.show();
        }
        return heroStarGood;
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        this.gameObject.SetActive(true);
        init();
        redraw();
    }

    public void redraw()
    {
        // redrawHeroStarReward must run for item3 and heroStarGood to be current; redrawHeroItem
        // refreshes starLevel for the cap checks.
        redrawAttribute();
        redrawHeroStarReward();
        redrawHeroItem();
        redrawUniversal();
        redrawCostItem();
    }

    private void redrawUniversal()
    {
        universalSelected.SetActive(Proxy.heroStarTipProxy.isUseUniversal);
    }

    private void redrawCostItem()
    {
        // Shows the owned count of the universal crystal (HERO_CRYSTAL id 0) in a fixed text
        // color.
        baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.HERO_CRYSTAL, 0, Model.userVo.getItemValue(ITEM_TYPE.HERO_CRYSTAL, 0), Utils.hexToColor("24ff00")));
    }

    private void redrawHeroItem()
    {
        starLevel = getTheStarLevelFromHeroId(Proxy.heroStarTipProxy.heroId);
        heroItem.updateData(new HeroItemVo(Model.userVo.getBaseSkinId(Proxy.heroStarTipProxy.heroId), starLevel, false));
    }

    private int getTheStarLevelFromHeroId(int heroId)
    {
        CommonHero hero = Model.userVo.getCommonHero(heroId);
        if (hero != null)
        {
            return hero.StarLevel;
        }
        // An unowned hero shows as star level 0.
        return 0;
    }

    private void redrawHeroStarReward()
    {
        heroStarRewardItemVos.Clear();
        // Costs are looked up for the next star, one above the hero's current level.
        getTheCommonItem(Model.userVo.getCommonHero(Proxy.heroStarTipProxy.heroId).StarLevel + 1);
        heroStarGrid.flushData();
        heroStarRewardItems.ResetPosition();
    }

    private void redrawAttribute()
    {
        HeroAttriItemVos.Clear();
        getTheHeroAttriList();
        tabGrid.flushData();
    }

    private void getTheHeroAttriList()
    {
        HeroBaseVo vo = BaseData.HeroBaseMap[Proxy.heroStarTipProxy.heroId];
        HeroAttriItemVos.Add(new HeroStarAttributeItemVo("生命值", getTheAttributeNum(vo.Live)));
        HeroAttriItemVos.Add(new HeroStarAttributeItemVo("生命回复", getTheAttributeNum(vo.ReLive)));
        HeroAttriItemVos.Add(new HeroStarAttributeItemVo("普通伤害", getTheAttributeNum(vo.Att)));
        HeroAttriItemVos.Add(new HeroStarAttributeItemVo("物理伤害", getTheAttributeNum(vo.AdAtt)));
        HeroAttriItemVos.Add(new HeroStarAttributeItemVo("法术伤害", getTheAttributeNum(vo.MagAtt)));
    }

    /// <summary>
    /// Integer division runs before the multiply: 1250 at star 4 gives 12 * 4 = 48, and any base
    /// value under 100 gives 0.
    /// </summary>
    private int getTheAttributeNum(int num)
    {
        return num / 100 * Model.userVo.getCommonHero(Proxy.heroStarTipProxy.heroId).StarLevel;
    }

    /// <summary>
    /// i is the target star level. The single-star cost comes from HeroStarBaseMap[i]; the ten-star
    /// totals sum levels i through min(i+9, 50). For example, current star 45 gives i = 46 and sums
    /// levels 46 to 50. At i = 51 the costs are zero and the loop does not run, because 51 &gt; 50.
    /// </summary>
    public void getTheCommonItem(int i)
    {
        int expendActNum = 0;
        int expendHeroSuiNum = 0;
        int expendSilvNum = 0;
        heroStarRewardItemVos.Clear();
        CommonItem item1 = new CommonItem();
        item1.ItemType = ITEM_TYPE.ITEM;
        item1.ItemId = 19;

        CommonItem item2 = new CommonItem();
        item2.ItemType = ITEM_TYPE.HERO_CRYSTAL;
        // Hero-specific shards are keyed by the hero id under HERO_CRYSTAL, while the universal
        // crystal uses id 0.
        item2.ItemId = Proxy.heroStarTipProxy.heroId;

        item3 = new CommonItem();
        item3.ItemType = ITEM_TYPE.COIN;
        item3.ItemId = 0;
        if (i > 50)
        {
            item1.ItemNum = 0;
            item2.ItemNum = 0;
            item3.ItemNum = 0;
        }
        else
        {
            item1.ItemNum = BaseData.HeroStarBaseMap[i].ActNum;
            item2.ItemNum = BaseData.HeroStarBaseMap[i].HeroSui;
            item3.ItemNum = BaseData.HeroStarBaseMap[i].Silver;
        }

        int beginNum = i;
        int endNum = i + 9 > 50 ? 50 : i + 9;
        for (int j = beginNum; j <= endNum; j++)
        {
            expendActNum = expendActNum + BaseData.HeroStarBaseMap[j].ActNum;
            expendHeroSuiNum = expendHeroSuiNum + BaseData.HeroStarBaseMap[j].HeroSui;
            expendSilvNum = expendSilvNum + BaseData.HeroStarBaseMap[j].Silver;
        }
        // Rows appear as shards, then material, then coins; the first two also carry the owned
        // count.
        heroStarRewardItemVos.Add(new MailRewardItemVo(item2, item2.ItemNum, Model.userVo.getItemValue(item2)));
        heroStarRewardItemVos.Add(new MailRewardItemVo(item1, item1.ItemNum, Model.userVo.getItemValue(item1)));
        heroStarRewardItemVos.Add(new MailRewardItemVo(item3, item3.ItemNum));

        heroStarGrid.flushData();

        heroStarGood = false;
        int heroSuiNum = Model.userVo.getItemValue(item2);
        int heroCrystalNum = Model.userVo.getItemValue(ITEM_TYPE.HERO_CRYSTAL, 0);
        // With the universal toggle on, universal crystals count toward the shard cost; for
        // example, 12 own shards plus 10 universal crystals cover a cost of 20.
        int suiNum = Proxy.heroStarTipProxy.isUseUniversal ? heroSuiNum + heroCrystalNum : heroSuiNum;
        if (Model.userVo.getItemValue(item1) >= item1.ItemNum && suiNum >= item2.ItemNum)
        {
            heroStarGood = true;
        }
        if (!heroStarGood)
        {

            // Shortfall in diamonds: one per missing shard or material, and one per 100 missing
            // coins, rounded down. For example, 8 shards short plus 250 coins short gives 8 + 2 =
            // 10.
            int diamNum = 0;
            int diamNumQuick = 0;
            if (suiNum < item2.ItemNum)
                diamNum += item2.ItemNum - suiNum;
            if (Model.userVo.getItemValue(item1) < item1.ItemNum)
                diamNum += item1.ItemNum - Model.userVo.getItemValue(item1);
            if (Model.userVo.getItemValue(item3) < item3.ItemNum)
                diamNum += (item3.ItemNum - Model.userVo.getItemValue(item3)) / 100;
            Proxy.heroStarExchangeTipProxy.diamNum = diamNum;
            if (suiNum < expendHeroSuiNum)
                diamNumQuick += expendHeroSuiNum - suiNum;
            if (Model.userVo.getItemValue(item1) < expendActNum)
                diamNumQuick += expendActNum - Model.userVo.getItemValue(item1);
            if (Model.userVo.getItemValue(item3) < expendSilvNum)
                diamNumQuick += (expendSilvNum - Model.userVo.getItemValue(item3)) / 100;
            Proxy.heroStarExchangeTipProxy.diamNumQuick = diamNumQuick;
            // Number of stars a quick upgrade covers, capped at 10; getStarNum of 45 gives 5.
            Proxy.heroStarExchangeTipProxy.starNum = 50 - Proxy.heroStarTipProxy.getStarNum() >= 10 ? 10 : 50 - Proxy.heroStarTipProxy.getStarNum();
        }
    }
}
