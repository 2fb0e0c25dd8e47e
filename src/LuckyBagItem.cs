/*
 * Lucky bag card in the army chat. LuckyBagItemVo copies the red-packet fields from a ChatInfo and
 * turns its deadline into a TimeSpan. LuckyBagItem renders two parallel label sets, one for a bag
 * still open and one for a bag already claimed or full, and shows whichever set fits. Clicking the
 * bag copies the sender's head, frame, name and VIP level into luckyBagTipProxy. It then sends
 * ArmyRedGetRqst when the player may still claim the bag, or ArmyRedInfoRqst to view its details.
 * show must run before any click, because the click handler reads the stored vo.
 */
using System;
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class LuckyBagItemVo
{
    public int money;
    public int redNum;
    public string name;
    public int commander;
    public TimeSpan dateline;
    public List<string> uidList;
    public int id;
    public long headImage;      // 头像 id
    public int headBox;         // 头框 id
    public int vipLevel;

    public LuckyBagItemVo(ChatInfo chatInfo)
    {
        this.money = chatInfo.red.money;
        this.redNum = chatInfo.red.redNum;
        // The uid list is kept as the same list instance; its count and contents decide whether
        // the bag counts as claimed.
        this.uidList = chatInfo.red.uidList;
        this.name = chatInfo.name;
        this.commander = chatInfo.commander;
        // show negates this value, so it is expected to be negative for a bag sent in the past.
        this.dateline = Proxy.timeProxy.getTimeSpan(chatInfo.dateline);
        this.id = chatInfo.id;
        this.headImage = chatInfo.headImage;
        this.headBox = chatInfo.headBoxId;
    }
}

public class LuckyBagItem : MonoBehaviour
{
    public UILabel cashNumber;
    public UILabel luckyBagNameT;
    public UILabel luckyBagRank;
    public UILabel luckyBagTime;
    public UILabel luckyBagState;
    public UILabel cashTitle;
    public UILabel cashNumberGet;
    public UILabel luckyBagNameGet;
    public UILabel luckyBagRankGet;
    public UILabel luckyBagTimeGet;
    public UILabel luckyBagStateGet;
    public UILabel cashTitleGet;
    public GameObject luckyBag;
    public GameObject luckyBagOpen;
    LuckyBagItemVo vo;
    bool isInit;
    public UISprite luckyBagBg;
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // initItem is virtual, so a subclass can bind a different set of child widgets before the
        // click handler is attached.
        initItem();
        UIEventListener.Get(luckyBag).onClick = onClickEmpty;
    }
    void onClickEmpty(GameObject go)
    {
        Proxy.luckyBagTipProxy.headBox = vo.headBox;
        Proxy.luckyBagTipProxy.headImage = vo.headImage;
        Proxy.luckyBagTipProxy.LuckyBagname = vo.name;
        Proxy.luckyBagTipProxy.vipLevel = vo.vipLevel;
        // The bag is claimable while fewer than 6 uids have claimed it and the player's uid is not
        // among them. This is the exact opposite of the test in show, so the card's look and the
        // click action agree.
        if ((vo.uidList.Count < 6) && (!vo.uidList.Contains(Model.userVo.uid)))
        {
            // The bag id is stored on armyNewProxy before the claim request is sent.
            Proxy.armyNewProxy.luckyBagId = vo.id;
            new ArmyRedGetRqst(vo.id).send();
        }
        else
        {
            new ArmyRedInfoRqst(vo.id).send();
        }
    }
    void onClickLuckyBag(GameObject go)
    {
        Proxy.luckyBagTipProxy.headBox = vo.headBox;
        Proxy.luckyBagTipProxy.headImage = vo.headImage;
        Proxy.luckyBagTipProxy.LuckyBagname = vo.name;
        Proxy.luckyBagTipProxy.vipLevel = vo.vipLevel;
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "cashNumber", "luckyBagNameT", "luckyBagRank", "luckyBagTime", "luckyBagOpen", "luckyBagBg", "luckyBagState", "cashTitle" }, "luckyBag");
        Utils.setUiItemWithSameName(this, new string[] { "cashNumberGet", "luckyBagNameGet", "luckyBagRankGet", "luckyBagTimeGet", "luckyBagStateGet", "cashTitleGet" }, "luckyBag");
        Utils.setUiItemWithSameName(this, new string[] { "luckyBag" }, "");
    }

    void Awake()
    {
        init();
    }
    public void show(LuckyBagItemVo vo)
    {
        this.vo = vo;
        gameObject.SetActive(true);
        cashNumber.text = vo.money.ToString();
        luckyBagNameT.text = vo.name;
        luckyBagRank.text = vo.commander == 1 ? "司令" : vo.commander == 2 ? "副司令" : "士兵";

        // Elapsed time is the negated dateline: up to one hour it shows seconds or minutes, under
        // one day hours, and otherwise days. Example: a dateline of -30 min gives 0.5 h, then 30
        // min, so the label reads 30分钟前; -5 h gives 5 h and 0.21 days, so the label reads 5小时前.
        if (-vo.dateline.TotalHours <= 1)
        {
            if (-vo.dateline.TotalMinutes <= 1)
            {
                // One is added to the seconds, so a bag sent 20 seconds ago shows 21秒前.
                luckyBagTime.text = string.Format("{0}秒前", -vo.dateline.Seconds + 1);
            }
            else
            {
                luckyBagTime.text = string.Format("{0}分钟前", -vo.dateline.Minutes);
            }
        }
        else if (-vo.dateline.TotalDays < 1)
        {
            luckyBagTime.text = string.Format("{0}小时前", -vo.dateline.Hours);
        }
        else
        {
            luckyBagTime.text = string.Format("{0}天前", -vo.dateline.Days);
        }

        // The Get labels receive the same text as the open-bag labels; only which set is active
        // differs.
        cashNumberGet.text = vo.money.ToString();
        luckyBagNameGet.text = vo.name;
        luckyBagRankGet.text = vo.commander == 1 ? "司令" : vo.commander == 2 ? "副司令" : "士兵";

        if (-vo.dateline.TotalHours <= 1)
        {
            if (-vo.dateline.TotalMinutes <= 1)
            {
                luckyBagTimeGet.text = string.Format("{0}秒前", -vo.dateline.Seconds + 1);
            }
            else
            {
                luckyBagTimeGet.text = string.Format("{0}分钟前", -vo.dateline.Minutes);
            }
        }
        else if (-vo.dateline.TotalDays < 1)
        {
            luckyBagTimeGet.text = string.Format("{0}小时前", -vo.dateline.Hours);
        }
        else
        {
            luckyBagTimeGet.text = string.Format("{0}天前", -vo.dateline.Days);
        }
        // The bag is put back at x 150 on every show.
        luckyBag.transform.localPosition = new Vector3(150, 0, 0);
        // More than 5 claims, or the player already in the list, shows the claimed look: the empty
        // sprite, 红包已领取 and the Get labels. Otherwise the card shows the open sprite, 正在发红包 and
        // the first label set.
        if ((vo.uidList.Count > 5) || (vo.uidList.Contains(Model.userVo.uid)))
        {
            luckyBagOpen.SetActive(false);
            luckyBagBg.spriteName = "army_luckyBagEmpty";
            luckyBagState.text = "红包已领取";
            cashTitle.gameObject.SetActive(false);
            cashNumber.gameObject.SetActive(false);
            luckyBagState.gameObject.SetActive(false);
            luckyBagNameT.gameObject.SetActive(false);
            luckyBagRank.gameObject.SetActive(false);
            luckyBagTime.gameObject.SetActive(false);
            cashTitleGet.gameObject.SetActive(true);
            cashNumberGet.gameObject.SetActive(true);
            luckyBagStateGet.gameObject.SetActive(true);
            luckyBagNameGet.gameObject.SetActive(true);
            luckyBagRankGet.gameObject.SetActive(true);
            luckyBagTimeGet.gameObject.SetActive(true);
        }
        else
        {
            luckyBagOpen.SetActive(true);
            luckyBagBg.spriteName = "army_luckyBagNotEmpty";
            luckyBagState.text = "正在发红包";
            cashTitle.gameObject.SetActive(true);
            cashNumber.gameObject.SetActive(true);
            luckyBagState.gameObject.SetActive(true);
            luckyBagNameT.gameObject.SetActive(true);
            luckyBagRank.gameObject.SetActive(true);
            luckyBagTime.gameObject.SetActive(true);
            cashTitleGet.gameObject.SetActive(false);
            cashNumberGet.gameObject.SetActive(false);
            luckyBagStateGet.gameObject.SetActive(false);
            luckyBagNameGet.gameObject.SetActive(false);
            luckyBagRankGet.gameObject.SetActive(false);
            luckyBagTimeGet.gameObject.SetActive(false);
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
