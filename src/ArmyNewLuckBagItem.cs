/*
 * Holds the view model and list row for one army red envelope ("luck bag") chat message. The `Vo`
 * copies the sender and envelope fields out of a `protocol.ChatInfo`. `updateData` picks the
 * sprite and caption from whether the bag is used up or already taken by the current user.
 * Clicking a row either sends a grab request or asks for the bag's details, based on the same
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class ArmyNewLuckBagItemVo
{
    public int money;

    public int redNum;

    public string name;

    public int commander;

    public TimeSpan dateline;

    public List<string> uidList;

    public int id;

    public long headImage;

    public int headBox;
    public int vipLevel;

    public ArmyNewLuckBagItemVo(protocol.ChatInfo chatInfo)
    {
        money = chatInfo.red.money;
        redNum = chatInfo.red.redNum;
        uidList = chatInfo.red.uidList;
        name = chatInfo.name;
        commander = chatInfo.commander;
        // Converts the server timestamp through the time proxy into a `TimeSpan`.
        dateline = Proxy.timeProxy.getTimeSpan(chatInfo.dateline);
        id = chatInfo.id;
        headImage = chatInfo.headImage;
        headBox = chatInfo.headBoxId;
        redType = chatInfo.red.armyRedType;
    }

    public protocol.ARMY_RED_TYPE redType;
}

public class ArmyNewLuckBagItem : BaseItemRender
{
    /// <summary>
    /// Null until `updateData` gets an `ArmyNewLuckBagItemVo`.
    /// </summary>
    public ArmyNewLuckBagItemVo vo;

    public UISprite bg;
    public UILabel luckBagTitle;
    public UILabel descTitle;
    private bool isInit;


    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "bg","luckBagTitle","descTitle" }, string.Empty);

        UIEventListener.Get(gameObject).onClick = onClickEmpty;
    }

    /// <summary>
    /// Hands the sender's look to the lucky-bag tip proxy before either request goes out. A bag
    /// with fewer than 6 takers that the user has not yet opened is grabbed, and its id is stored
    /// on the army proxy. Otherwise only its info is requested.
    /// </summary>
    private void onClickEmpty(GameObject go)
    {
        Proxy.luckyBagTipProxy.headBox = vo.headBox;
        Proxy.luckyBagTipProxy.headImage = vo.headImage;
        Proxy.luckyBagTipProxy.LuckyBagname = vo.name;
        Proxy.luckyBagTipProxy.vipLevel = vo.vipLevel;

        if (vo.uidList.Count < 6 && ! vo.uidList.Contains(Model.userVo.uid))
        {
            Proxy.armyNewProxy.luckyBagId = vo.id;
            new ArmyRedGetRqst(vo.id).send();
        }
        else
        {
            new ArmyRedInfoRqst(vo.id).send();
        }
     
    }

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    /// <summary>
    /// Data that is not an `ArmyNewLuckBagItemVo` hides the row. Here "more than 5 takers" matches
    /// the click handler's "fewer than 6", so the look and the click action always agree.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyNewLuckBagItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        descTitle.text = string.Format("[f7ff12]【{0}】[-]发的红包",vo.name);
        if (vo.uidList.Count > 5 || vo.uidList.Contains(Model.userVo.uid))
        {
            // Coin bags use the coin sprites, and every other type uses the gold sprites.
            bg.spriteName = vo.redType == protocol.ARMY_RED_TYPE.COIN_RED_BAG ? "luckbagCoinOpen" : "luckbagGoldOpen";
            // If the user has taken the bag, that caption wins over the "all gone" caption.
            luckBagTitle.text = vo.uidList.Contains(Model.userVo.uid) ? "已抢过" : "抢光了";

        }
        else
        {
            bg.spriteName = vo.redType == protocol.ARMY_RED_TYPE.COIN_RED_BAG ? "luckBagCoin" : "luckbagGold";
            luckBagTitle.text = string.Empty;
        }
    }
}
