/*
 * Keeps the current season's ranking data from the server and drives the rank view and its shop
 * panel. init registers three message listeners. A season info reply stores the response, records
 * its season id in lastSeasonId and shows the view. A shop info reply replaces the per-item
 * purchase counts. A buy reply adds one to the local count for the bought item, applies the reward
 * update and redraws the shop if it is open.
 */
using protocol;
using System.Collections.Generic;

using UnityEngine;
public class BattleRankProxy : UIProxy<BattleRankView>
{
    public SeasonInfoResponse response;
    public int lastSeasonId;
    /// <summary>
    /// One-shot request to open the shop on the next season info reply, set from outside this
    /// class.
    /// </summary>
    public bool ShowShopWhenOpen;
    /// <summary>
    /// Purchase counts keyed by shop item id; getBuyNum reads them when the shop builds each item.
    /// </summary>
    public List<CommonSeasonShop> commonSeasonShops = new List<CommonSeasonShop>();

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.SeasonInfo, new VelvitroEvent(onSeasonInfo));
        MsgManager.Instance.addEventListener(MSG.SeasonShopInfo, new VelvitroEvent(onSeasonShopInfo));
        MsgManager.Instance.addEventListener(MSG.SeasonShopBuy, new VelvitroEvent(onSeasonShopBuy));
    }

    void onSeasonInfo(GameEventArgs e)
    {
        response = (e.data as Message).response.seasonInfoResponse;
        // BattleRankShopPanel.onTiming compares response.seasonId against this value, so its local
        // season rollover happens only once per received season.
        lastSeasonId = response.seasonId;

        show();

        if (ShowShopWhenOpen)
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                view.showBattleRankShopPanel();
            }

            // Cleared even when the view was not active, so the flag affects only one season info
            // reply.
            ShowShopWhenOpen = false;
        }
    }

    void onSeasonShopInfo(GameEventArgs e)
    {
        SeasonShopInfoResponse response = (e.data as Message).response.seasonShopInfoResponse;
        commonSeasonShops = response.list;

        if (view.battleRankShopPanel.gameObject.activeInHierarchy)
        {
            view.battleRankShopPanel.redraw();
        }
    }

    void onSeasonShopBuy(GameEventArgs e)
    {
        SeasonShopBuyResponse response = (e.data as Message).response.seasonShopBuyResponse;

        // The buy reply is not read for an item id here; the id comes from the last sent request
        // for this message.
        SeasonShopBuyRequest request = NetManager.Instance.getRqstMessage(MSG.SeasonShopBuy).request.seasonShopBuyRequest;
        // With a missing entry a new one starts at 1, otherwise the count goes up by one, so the
        // shop shows the new total without requesting shop info again.
        CommonSeasonShop commonSeasonShop = commonSeasonShops.Find(a => a.id == request.id);
        if (commonSeasonShop == null)
        {
            commonSeasonShop = new CommonSeasonShop();
            commonSeasonShop.buyNum = 1;
            commonSeasonShop.id = request.id;
            commonSeasonShops.Add(commonSeasonShop);
        }
        else
        {
            commonSeasonShop.buyNum++;
        }

        Model.userVo.update(response.commonUpdate);

        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.battleRankShopPanel.gameObject.activeInHierarchy)
        {
            view.battleRankShopPanel.redraw();
        }
    }

    public int getBuyNum(int id)
    {
        CommonSeasonShop commonFreeTaskBuy = commonSeasonShops.Find(a => a.id == id);

        if (commonFreeTaskBuy != null)
        {
            return commonFreeTaskBuy.buyNum;
        }

        // Items never bought count as 0.
        return 0;
    }
}
