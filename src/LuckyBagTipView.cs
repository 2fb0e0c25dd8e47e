/*
 * Popup listing who claimed an army red bag or who helped with a supply request. show redraws from
 * LuckyBagTipProxy: the header user comes from the proxy's name, head and vip fields, and chatType
 * picks the branch. Both branches refill the same userItemList that userGrid was initialised with.
 * Each redraw clears it, adds one UserLuckyBagItemVo per entry, flushes the grid and resets the
 * scroll.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LuckyBagTipView : UIBaseView
{
    public GameObject btnClose;
    public GameObject btnGeted;
    public GameObject luckyBagGet;
    public GameObject luckyBagGeted;
    public UIScrollView userItems;
    public DataGroup userGrid;
    public UILabel getLabel;
    public UILabel luckyBagLabel;
    public UISprite bg;
    private bool isInit;
    public BaseUserItem teamUserItem;
    public List<UserLuckyBagItemVo> userItemList = new List<UserLuckyBagItemVo>();

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // Lookups are by child name, and the third argument is the parent path, so userGrid is
        // searched under luckyBagGet/userItems.
        Utils.setUiItemWithSameName(this, new string[] {
            "btnClose",
            "luckyBagGet",
            "luckyBagGeted",
            "bg"
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {
            "btnGeted",
            "luckyBagLabel"
        }, "luckyBagGeted");
        Utils.setUiItemWithSameName(this, new string[] { "userItems" }, "luckyBagGet");
        Utils.setUiItemWithSameName(this, new string[] { "userGrid" }, "luckyBagGet/userItems");
        Utils.setUiItemWithSameName(this, new string[] { "getLabel" }, "luckyBagGet");
        Utils.addUIItemComponent(this, new string[] { "teamUserItem" }, string.Empty);
        // Redraws clear and refill this same list instance before calling flushData.
        userGrid.init(userItemList, typeof(UserLuckyBagItem));

        UIEventListener.Get(btnClose).onClick = onClickClose;
        // The button on the finished panel switches to the claim list.
        UIEventListener.Get(btnGeted).onClick = onClickArmy;
    }

    void onClickArmy(GameObject go)
    {
        redrawLuckyBagUserList();
    }

    void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    /** @override */
    public override void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
    }

    void redraw()
    {
        teamUserItem.updateData(new BaseUserItemVo(Proxy.luckyBagTipProxy.LuckyBagname, Proxy.luckyBagTipProxy.headImage, Proxy.luckyBagTipProxy.headBox, Proxy.luckyBagTipProxy.vipLevel));
        // Any other chatType updates only the header.
        if (Proxy.luckyBagTipProxy.chatType == CHAT_INFO_TYPE.RED_BAG)
        {
            redrawRedBag();
        } else if (Proxy.luckyBagTipProxy.chatType == CHAT_INFO_TYPE.ARMY_REQUEST)
        {
            redrawArmyRequest();
        }
    }

    void redrawArmyRequest()
    {
        bg.spriteName = "goodRecond";
        redrawArmyRequestList();
    }

    void redrawArmyRequestList()
    {
        // The request view has no remaining-count line, so the label is cleared.
        getLabel.text = string.Empty;
        redrawArmyRequestBag();
    }

    void redrawArmyRequestBag()
    {
        luckyBagGeted.SetActive(false);
        luckyBagGet.SetActive(true);
        userItemList.Clear();
        for (int i = 0; i < Proxy.luckyBagTipProxy.useArmyHelpList.Count; i++)
        {
            userItemList.Add(new UserLuckyBagItemVo(Proxy.luckyBagTipProxy.useArmyHelpList[i]));
        }
        userGrid.flushData();
        // Scrolling back to the start after refilling keeps the first entry in view.
        userItems.ResetPosition();
    }

    void redrawRedBag()
    {
        bg.spriteName = "army_luckyBagBg";
        // A state equal to zero shows the claim list and ALEADY_FINISH shows the finished panel.
        // Other states leave the panels as they were.
        if (Proxy.luckyBagTipProxy.getSuccess == 0)
        {
            redrawLuckyBagUserList();
        }
        else if (Proxy.luckyBagTipProxy.getSuccess == ARMY_RED_GET_STATE.ALEADY_FINISH)
        {
            redrawArmyEmpty();
        }
    }
    /**
     * 红包队伍列表
     */
    public void redrawLuckyBagUserList ()
    {
        redrawArmyUserList ();
        redrawArmyUserBag ();
    }

    void redrawArmyEmpty ()
    {
        luckyBagGeted.SetActive (true);
        luckyBagGet.SetActive (false);

        // The message depends on whether the current user's uid appears in the claim log.
        if(Proxy.luckyBagTipProxy.useList.Exists(x => x.uid == Model.userVo.uid))
        {
            luckyBagLabel.text = "红包已经领取拉！";
        }
        else
        {
            luckyBagLabel.text = "手慢了，红包已经派完了！";
        }
    }

    void redrawArmyUserBag ()
    {
        // The label counts down from six, so four entries in the log leave 2.
        int labelNumber = 6 - Proxy.luckyBagTipProxy.useList.Count;
        UnityEngine.Debug.Log(Proxy.luckyBagTipProxy.useList.Count + "红包个数的多少");
        getLabel.text = string.Format ("6个红包,还剩{0}个", labelNumber);
    }

    void redrawArmyUserList ()
    {
        luckyBagGeted.SetActive (false);
        luckyBagGet.SetActive (true);

        userItemList.Clear ();
        
        for (int i = 0; i < Proxy.luckyBagTipProxy.useList.Count; i++)
        {
            userItemList.Add(new UserLuckyBagItemVo(Proxy.luckyBagTipProxy.useList[i]));
        }

        userGrid.flushData ();
        userItems.ResetPosition ();
    }
}
