/*
 * Runs the hero-star reward panel on the battle-prepare screen. It shows a tab per mode, the
 * remaining claim count, and a three-slot reward preview. The selected tab is stored in
 * battlePrepareProxy.selectedTab and shared with the tab items and the claim request. redraw
 * rebuilds the tabs and sends a PVE award info request for the current mode. redrawItem rebuilds
 * the reward slots from battlePrepareProxy data and DefAwardBaseMap. A tab click reaches selectTab
 * through HeroStarTabItem.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class HeroStarGoodPanel : MonoBehaviour
{
    public GameObject btnGet;
    public GameObject btnHeroStarInfo;
    public UILabel numLabel;
    public UIScrollView heroStarRewardItems;
    public DataGroup btnGrid;
    public DataGroup heroStarGrid;
    /// <summary>
    /// Backing lists for the two DataGroups. Their contents are cleared and refilled, and the lists
    /// themselves are never replaced, so the grids bound in Awake keep reading them.
    /// </summary>
    public List<HeroStarTabItemVo> tabList = new List<HeroStarTabItemVo>();
    public List<MailRewardItemVo> list = new List<MailRewardItemVo>();
    private Dictionary<HeroStarTabEnum, string> tab2Name = new Dictionary<HeroStarTabEnum, string>(){
        {HeroStarTabEnum.Alone, "单人模式"},
        {HeroStarTabEnum.Team, "组队模式"}
    };

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "btnGrid", "btnGet", "numLabel", "heroStarRewardItems", "btnHeroStarInfo" }, "");
        // Looks up heroStarGrid under the heroStarRewardItems object rather than at the panel
        // root.
        Utils.setUiItemWithSameName(this, new string[] { "heroStarGrid" }, "heroStarRewardItems");

        btnGrid.init(tabList, typeof(HeroStarTabItem));
        heroStarGrid.init(list, typeof(MailRewardItem));

        UIEventListener.Get(btnGet).onClick = onClickGet;
        UIEventListener.Get(btnHeroStarInfo).onClick = onClickHeroStarInfo;
    }

    private void onClickHeroStarInfo(GameObject go)
    {
        Proxy.heroStarInfoTipProxy.show();
    }

    private void onClickGet(GameObject go)
    {
        // Passes true for the Team tab and false for any other tab.
        new ReceivePVEAwardRqst(Proxy.battlePrepareProxy.selectedTab == HeroStarTabEnum.Team).send();
    }
   
    public void show()
    {
        this.gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void selectTab(HeroStarTabEnum heroStarTabEnum)
    {
        // Clicking the tab that is already selected does nothing, so the award info request is not
        // sent again.
        if(Proxy.battlePrepareProxy.selectedTab == heroStarTabEnum)
        {
            return;
        }
        Proxy.battlePrepareProxy.selectedTab = heroStarTabEnum;
        redraw();
    }

    public void redraw()
    {
        redrawTabInfo();
    }

    private void redrawTabInfo()
    {
        redrawTabGrid();
        redrawTabPanel();
    }

    public void redrawItem()
    {
        numLabel.text = Proxy.battlePrepareProxy.heroStarTakeNum.ToString();
        list.Clear();

        // A claim count of 1 gives index 2, so the third entry of heroStarList and
        // heroStarRoundList is used. Both lists must be longer than index, or the else branch
        // shows placeholders.
        int index = 3 - Proxy.battlePrepareProxy.heroStarTakeNum;
        if (Proxy.battlePrepareProxy.heroStarList.Count > index
            && Proxy.battlePrepareProxy.heroStarRoundList.Count > index)
        {
            // The award map is treated as two equal halves, one per mode. For example, with 20
            // entries awardIndex is 10, and a tab value of 1 with a round value of 3 reads entry
            // 13.
            int awardIndex = BaseData.DefAwardBaseMap.Count / 2;

            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = ITEM_TYPE.HERO_CRYSTAL;
            commonItem.ItemId = Proxy.battlePrepareProxy.heroStarList[index];
            commonItem.ItemNum = BaseData.DefAwardBaseMap[(int)Proxy.battlePrepareProxy.selectedTab * awardIndex + Proxy.battlePrepareProxy.heroStarRoundList[index]].HeroSui;

            CommonItem commonItem1 = new CommonItem();
            commonItem1.ItemType = ITEM_TYPE.ITEM;
            commonItem1.ItemId = 19;
            commonItem1.ItemNum = BaseData.DefAwardBaseMap[(int)Proxy.battlePrepareProxy.selectedTab * awardIndex + Proxy.battlePrepareProxy.heroStarRoundList[index]].ActNum;

            CommonItem commonItem2 = new CommonItem();
            commonItem2.ItemType = ITEM_TYPE.COIN;
            commonItem2.ItemId = 0;
            commonItem2.ItemNum = BaseData.DefAwardBaseMap[(int)Proxy.battlePrepareProxy.selectedTab * awardIndex + Proxy.battlePrepareProxy.heroStarRoundList[index]].Silver;

            // Order is fixed as hero crystal, then item 19, then coin. Each slot carries the
            // selected tab as well.
            list.Add(new MailRewardItemVo(commonItem, commonItem.ItemNum, Proxy.battlePrepareProxy.selectedTab));
            list.Add(new MailRewardItemVo(commonItem1, commonItem1.ItemNum, Proxy.battlePrepareProxy.selectedTab));
            list.Add(new MailRewardItemVo(commonItem2, commonItem2.ItemNum, Proxy.battlePrepareProxy.selectedTab));
        }
        else
        {
            // Three empty NONE entries keep the grid at three slots when there is no reward data
            // for this index.
            for (int i = 0; i < 3; i++)
            {
                CommonItem commonItem = new CommonItem();
                commonItem.ItemType = ITEM_TYPE.NONE;
                commonItem.ItemId = 0;
                commonItem.ItemNum = 0;
                list.Add(new MailRewardItemVo(commonItem, 0, Proxy.battlePrepareProxy.selectedTab));
            }
        }

        heroStarGrid.flushData();
        // ResetPosition returns the scroll view to its start after the item count or content
        // changes.
        heroStarRewardItems.ResetPosition();
    }

    private void redrawTabGrid()
    {
        // Tab items are rebuilt on each redraw so every vo recomputes its selected state from the
        // current selectedTab.
        tabList.Clear();
        var dictEnum = tab2Name.GetEnumerator();
        while(dictEnum.MoveNext())
        {
            HeroStarTabEnum heroStarTabEnum = dictEnum.Current.Key;
            string labelName = dictEnum.Current.Value;
            tabList.Add(new HeroStarTabItemVo(labelName, heroStarTabEnum));
        }
        btnGrid.flushData();
    }

    private void redrawTabPanel()
    {
        // Only sends the request. The reward slots are drawn by redrawItem, which redraw itself
        // does not call.
        switch(Proxy.battlePrepareProxy.selectedTab)
        {
            case HeroStarTabEnum.Alone:
                new PVEAwardInfoRqst(false).send();
            break;

            case HeroStarTabEnum.Team:
                new PVEAwardInfoRqst(true).send();
            break; 
            default:
                break;
        }
    }
}


/// <summary>
/// Holds one reward-table row as a single preformatted line of hero crystal, core and coin counts.
/// </summary>
public class HeroStarInfoItemVo
{
    public string title;
    public HeroStarInfoItemVo (int heroCry,int core,int coin)
    {
        title = string.Format("英雄结晶*{0},  纳米核心*{1},银币*{2}",heroCry,core,coin);
    }
}

public class HeroStarInfoItem:BaseItemRender
{
    public UILabel title;
    public HeroStarInfoItemVo vo;
    private bool isInit = false;

    /// <summary>
    /// The isInit guard lets this run from either Awake or updateData, whichever comes first, and
    /// binds the label only once.
    /// </summary>
    protected void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;
		Utils.setUiItemWithSameName (this, new string[] { "title" }, "");
    }

    void Awake()
    {
        init();
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as HeroStarInfoItemVo;
        // Data that is null or of another type hides the row instead of showing stale text.
        if (this.vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.title.text = vo.title;
    }
}
