/*
 * Shows the official rank screen: a list of every rank, plus the stat lines, reward and claim
 * state for a selected rank, and the upgrade button. show syncs selectedOfficialId to
 * currentOfficialId, runs redraw, then scrolls so the current rank is in view. redraw calls its
 * parts in a fixed order, starting with the rank list and title lines, which refill the lists
 * bound to officialGrid and titleGrid in init. The claim and upgrade buttons send requests based
 * on official proxy state, and the back button hides that proxy and destroys this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class OfficialView : ModuleBaseView
{

    public GameObject btnBack;
    public GameObject btnUpgrade;
    public GameObject btnGet;
    public GameObject btnUnget;

    public UILabel officialName;
    public UILabel officialReduceDesc;

    public UIScrollView officialScroll;
    public DataGroup titleGrid;
    public DataGroup officialGrid;
    public MailRewardItem rewardItem;

    /// <summary>
    /// Position of the current rank within officialItemList, set by findTheIndex; it is -1 when no
    /// entry matches.
    /// </summary>
    private int index;
    public List<OfficialItemVo> officialItemList = new List<OfficialItemVo>();
    public List<StringItemVo> stringLists = new List<StringItemVo>();

    /// <summary>
    /// Holds the reward item last built by redrawRewardItem, so the hover tip shows the same item.
    /// </summary>
    private protocol.CommonItem item = new protocol.CommonItem();

    private bool isInit;
    private GameObject Img_curOfficialBg;
    private GameObject Img_nextOfficialBg;

    /// <summary>
    /// Three reward slots, officialRewardItem1 to officialRewardItem3, found in init and each given
    /// a RewardItem component.
    /// </summary>
    private List<RewardItem> officialRewardItemArr = new  List<RewardItem>();

    void Awake()
    {
        init();
    }

    private void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { 
        "btnBack","btnUpgrade","btnGet","btnUnget","officialName",
        "officialScroll","titleGrid","officialReduceDesc" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "officialGrid" }, "officialScroll");
        Utils.addUIItemComponent(this, new string[] { "rewardItem" }, string.Empty);
        
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnUpgrade).onClick = onClickUpgrade;
        UIEventListener.Get(btnGet).onClick = onClickGet;
        UIEventListener.Get(btnUnget).onClick = onClickUnget;

        // Both grids keep these list instances, and the redraw methods clear and refill them
        // before calling flushData.
        officialGrid.init(officialItemList, typeof(OfficialItem));
        titleGrid.init(stringLists, typeof(StringItem));

        Img_curOfficialBg = Utils.FindChild(transform, "Img_curOfficialBg").gameObject;
        Img_nextOfficialBg = Utils.FindChild(transform, "Img_nextOfficialBg").gameObject;

        officialRewardItemArr.Clear();
        // The slot count is fixed at 3, matching the child names searched here.
        for (int i = 0; i < 3; i++)
        {
            officialRewardItemArr.Add(Utils.FindChild(transform, "officialRewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>());
        }

        UIEventListener.Get(rewardItem.gameObject).onHover = onHoverItem;

    }
    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
            Proxy.descTipProxy.show((int)item.ItemType, item.ItemId, rewardItem.gameObject.transform.position, new Vector3(15, -20, 0), true);
        else
            Proxy.descTipProxy.hide();
    }

    void onClickUnget(GameObject go)
    {
        Proxy.textTipProxy.addText("奖励不可领取");
    }

    /// <summary>
    /// Requires itemOfficial to reach the current rank's AutoSubPrestige. For example, 80 against a
    /// cost of 100 shows the insufficient-prestige tip and sends nothing.
    /// </summary>
    void onClickGet(GameObject go)
    {
        if (Proxy.officialProxy.itemOfficial < BaseData.OfficialBaseMap[Proxy.officialProxy.currentOfficialId].AutoSubPrestige)
        {
            Proxy.textTipProxy.addText("威望不足，不可领取");
            return;
        }
        new BaseRqst(protocol.MSG.OfficialAward).send();
    }
    /// <summary>
    /// When prestigeEnough holds, itemOfficial is reset through the proxy before the request for
    /// the next rank id (current + 1) is sent. Otherwise the click does nothing.
    /// </summary>
    void onClickUpgrade(GameObject go)
    {
        if (Proxy.officialProxy.prestigeEnough())
        {
            Proxy.officialProxy.itemOfficial = Proxy.officialProxy.resetItemOfficial();
            new UpOfficialRqst(Proxy.officialProxy.currentOfficialId + 1, false).send();
        }
        return;
    }

    void onClickBack(GameObject go)
    {
        Proxy.officialProxy.hide();
        Destroy(this.gameObject);
    }

    /// <summary>
    /// findTheIndex runs after ResetPosition, so its offset is applied from the reset scroll
    /// position.
    /// </summary>
    public override void show()
    {
        base.show();
        Proxy.officialProxy.selectedOfficialId = Proxy.officialProxy.currentOfficialId;
        Proxy.userMoneyProxy.show();
        redraw();
        officialScroll.ResetPosition();
        findTheIndex();
    }

    public void redraw()
    {
        redrawTheOfficialItemList();
        redrawTheTitle();
        redrawTheButton();
        redrawTheOfficialName();
        redrawTheOfficialReduceDesc();
        redrawRewardItem();
        redrawUpgradeButton();
        updateTheOfficialReward();
    }

    /// <summary>
    /// The highest rank is read as the OfficialBaseMap entry keyed by the map's Count. At or above
    /// that entry's Id, the upgrade button hides.
    /// </summary>
    void redrawUpgradeButton()
    {
        if (Proxy.officialProxy.currentOfficialId >=
            BaseData.OfficialBaseMap[BaseData.OfficialBaseMap.Count].Id)
        {
            btnUpgrade.SetActive(false);
        }
        else
        {
            btnUpgrade.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the shared item field from the selected rank so the hover tip and the widget agree.
    /// The widget's data is always updated, but the widget is hidden when the rank's ItemType is
    /// zero or below.
    /// </summary>
    void redrawRewardItem()
    {
        item = new protocol.CommonItem();
        item.ItemType = (protocol.ITEM_TYPE)BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].ItemType;
        item.ItemId = BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].ItemId;
        int itemNum = BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].ItemNum;
        rewardItem.updateData(new MailRewardItemVo(item, itemNum, Model.userVo.getItemValue(item)));
        if (BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].ItemType <= 0)
        {
            rewardItem.gameObject.SetActive(false);
        }
        else
        {
            rewardItem.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Uses the current rank, not the selected one; a cost of zero hides the line.
    /// </summary>
    void redrawTheOfficialReduceDesc()
    {
        officialReduceDesc.text = string.Format("领取所需：{0}威望",
            BaseData.OfficialBaseMap[Proxy.officialProxy.currentOfficialId].AutoSubPrestige);
        if (BaseData.OfficialBaseMap[Proxy.officialProxy.currentOfficialId].AutoSubPrestige == 0)
        {
            officialReduceDesc.gameObject.SetActive(false);
        }
        else
        {
            officialReduceDesc.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// A selected rank above the current one shows the "next" background and the selected rank's
    /// name. Otherwise the "current" background and the current rank's name show. An id of 0 or
    /// below shows a placeholder instead of doing a map lookup.
    /// </summary>
    void redrawTheOfficialName()
    {
        Img_curOfficialBg.SetActive(false);
        Img_nextOfficialBg.SetActive(false);
        if (Proxy.officialProxy.selectedOfficialId > Proxy.officialProxy.currentOfficialId)
        {
            Img_nextOfficialBg.SetActive(true);
            officialName.text = Proxy.officialProxy.selectedOfficialId > 0 ?
                BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].Name : "无";
        }
        else
        {
            Img_curOfficialBg.SetActive(true);
            officialName.text = Proxy.officialProxy.currentOfficialId > 0 ?
                BaseData.OfficialBaseMap[Proxy.officialProxy.currentOfficialId].Name : "无";
        }
    }

    void updateTheOfficialReward()
    {
        // Shows the gift of whichever rank is higher, selected or current. For example, current 3
        // and selected 1 shows rank 3's gift.
        int id = Proxy.officialProxy.selectedOfficialId > Proxy.officialProxy.currentOfficialId ?
            Proxy.officialProxy.selectedOfficialId : Proxy.officialProxy.currentOfficialId;
        List<protocol.CommonItem> rewardItemVoList = LimitActivityUtils.getGiftItemByGiftId(BaseData.OfficialBaseMap[id].GiftId);
        // Each slot is hidden first, then the first rewardItemVoList.Count slots are filled; gifts
        // beyond the three slots are not shown.
        for (int i = 0; i < officialRewardItemArr.Count; i++)
        {
            officialRewardItemArr[i].gameObject.SetActive(false);
            if (i < rewardItemVoList.Count)
            {
				officialRewardItemArr[i].gameObject.SetActive(true);
				officialRewardItemArr[i].updateData(new RewardItemVo(rewardItemVoList[i]));
            }
        }
    }

    /// <summary>
    /// A future rank gets the inert btnUnget labelled as a claim. For the current or a lower rank,
    /// rewardTakeState 0 labels btnUnget as taken and 1 shows btnGet; any other state leaves both
    /// buttons hidden.
    /// </summary>
    void redrawTheButton()
    {
        btnGet.SetActive(false);
        btnUnget.SetActive(false);
        if (Proxy.officialProxy.selectedOfficialId > Proxy.officialProxy.currentOfficialId)
        {
            btnUnget.SetActive(true);
            Utils.FindChildByType<UILabel>(btnUnget.transform, "name").text = "领取";
        }
        else
        {
            switch (Proxy.officialProxy.rewardTakeState)
            {
                case 0:
                    btnUnget.SetActive(true);
                    Utils.FindChildByType<UILabel>(btnUnget.transform, "name").text = "已领取";
                    break;
                case 1:
                    btnGet.SetActive(true);
                    break;
            }
        }
    }

    void redrawTheTitle()
    {
        stringLists.Clear();
        // An id of 0 or below leaves the title list empty, and flushData still runs to clear old
        // lines.
        if (Proxy.officialProxy.selectedOfficialId > 0)
        {
            stringLists.Add(new StringItemVo(string.Format("对怪伤害提升： [fffc00]{0}[-]%",
                BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].DamageToMonster)));
            stringLists.Add(new StringItemVo(string.Format("对怪免伤提升： [fffc00]{0}[-]%",
                BaseData.OfficialBaseMap[Proxy.officialProxy.selectedOfficialId].InjuryReduce)));
            if (Proxy.officialProxy.selectedOfficialId >= Proxy.officialProxy.currentOfficialId)
            {
                int itemOfficial = 0;
                // Sums NeedPrestige from the current rank up to the selected rank, inclusive; with
                // current 2 and selected 4 it adds ranks 2, 3 and 4. The held amount turns red
                // when it is below that sum.
                for (int i = Proxy.officialProxy.currentOfficialId; i <= Proxy.officialProxy.selectedOfficialId; i++)
                {
                    itemOfficial += BaseData.OfficialBaseMap[i].NeedPrestige;
                }
                stringLists.Add(new StringItemVo(string.Format("所需威望： [{1}]{0}/{2}[-]",
                    Proxy.officialProxy.itemOfficial, Proxy.officialProxy.itemOfficial < itemOfficial ? "FF0000" : "fffc00", itemOfficial)));
            }
        }
        titleGrid.flushData();
    }

    /// <summary>
    /// Adds one entry per map element with ids 1 up to the map's count, ignoring the map's own keys
    /// and values.
    /// </summary>
    private void redrawTheOfficialItemList()
    {
        officialItemList.Clear();
        int index = 1;
        foreach (var item in BaseData.OfficialBaseMap)
        {
            officialItemList.Add(new OfficialItemVo(index));
            index++;
        }
        officialGrid.flushData();
    }

	void findTheIndex()
    {
        index = officialItemList.FindIndex(delegate(OfficialItemVo x) { return x.id == Proxy.officialProxy.currentOfficialId; });
        Debug.Log(index);
        // Only indices above 2 move the list. Each step is 84 units from a base of -3.3, so index
        // 5 gives y = -3.3 + 3 × 84 = 248.7. SpringPanel.Stop first halts any running spring so it
        // cannot override the new position.
        if (index > 2)
        {
            SpringPanel.Stop(officialScroll.gameObject);
            changePositionToSelected(officialScroll.gameObject.transform, officialScroll.gameObject.GetComponent<UIPanel>(),
           new Vector3(0, (-3.3f + (index - 2) * 84)));
        }
    }

    /// <summary>
    /// Moves the panel transform to pos and shifts clipOffset by the opposite delta, which keeps
    /// the clip area still in world space while the content moves. Moving from y 0 to 248.7 lowers
    /// clipOffset.y by 248.7.
    /// </summary>
    public void changePositionToSelected(Transform mTrans, UIPanel mPanel, Vector3 pos)
    {
        Vector3 oldPos = mTrans.localPosition;
        Vector3 newPos = pos;
        mTrans.localPosition = newPos;
        Vector3 dist = newPos - oldPos;

        Vector2 cp = mPanel.clipOffset;
        cp.x -= dist.x;
        cp.y -= dist.y;
        mPanel.clipOffset = cp;
    }


    /// <summary>
    /// Hides the money bar that show opened, then runs the base hide.
    /// </summary>
    public override void hide()
    {
        Proxy.userMoneyProxy.hide();
        base.hide();
    }
}
