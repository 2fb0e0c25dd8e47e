/*
 * Keeps the crystal shop state: the shop list, the player's score, the next refresh timestamp and
 * the id being bought. Three message handlers update this state from server responses and redraw
 * SparShopView. isHeroType and getSkinId classify CrystalShopBaseMap entries for SparShopItemVo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;
using Random = UnityEngine.Random;

public class SparShopProxy : UIProxy<SparShopView>
{
    // 购买的Id
    public int buyId;

    // 下一次刷新的事件
    public long time;

    // 玉石积分
    public int playerScore;

    public List<CommonCrystal> crystalShopList = new List<CommonCrystal>();

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(protocol.MSG.CrystalShopInfo, onCrystalShopInfo);
        MsgManager.Instance.addEventListener(protocol.MSG.CrystalShopFresh, onCrystalShopFresh);
        MsgManager.Instance.addEventListener(protocol.MSG.CrystalShopBuy, onCrystalShopBuy);
    }

    private void onCrystalShopInfo(GameEventArgs e)
    {
        CrystalShopInfoResponse data = (e.data as Message).response.crystalShopInfoResponse;
        crystalShopList = data.list;
        playerScore = data.crystalIntegral;
        time = data.nextFreshTimeStamp;
        // The response opens the view when it is not active and otherwise redraws it in place.
        if (Proxy.sparShopProxy.view.isActiveAndEnabled)
            Proxy.sparShopProxy.view.redraw();
        else
            Proxy.sparShopProxy.show();
    }

    private void onCrystalShopFresh(GameEventArgs e)
    {
        CrystalShopFreshResponse data = (e.data as Message).response.crystalShopFreshResponse;
        crystalShopList.Clear();
        crystalShopList = data.list;
        Model.userVo.update(data.commonUpdate);
        time = data.nextFreshTimeStamp;
        Proxy.sparShopProxy.view.redraw();
    }

    private void onCrystalShopBuy(GameEventArgs e)
    {
        CrystalShopBuyResponse data = (e.data as Message).response.crystalShopBuyResponse;
        // buyId is set by SparShopItem.onClick before the request, so this finds the entry just
        // bought. Its IsBuy is set to 1 locally, without waiting for a new list.
        var needitem = crystalShopList.Find(x => x.Id == buyId);
        needitem.IsBuy = 1;
        playerScore = data.crystalIntegral;
        Model.userVo.update(data.commonUpdate);
        Proxy.rewardTipProxy.updateReward(data.commonUpdate);
        Proxy.rewardTipProxy.show();
        Proxy.sparShopProxy.view.redraw();
    }

    // 是否人物类
    public bool isHeroType(int id)
    {
        // HERO, SKIN, HERO_TEST and HERO_TEST_DAY are hero types; SparShopItemVo treats every
        // other item type as a medal.
        switch ((ITEM_TYPE) BaseData.CrystalShopBaseMap[id].ItemType)
        {
            case ITEM_TYPE.HERO:
                return true;
            case ITEM_TYPE.SKIN:
                return true;
            case ITEM_TYPE.HERO_TEST:
                return true;
            case ITEM_TYPE.HERO_TEST_DAY:
                return true;
            default:
                return false;
        }
    }

    public int getSkinId(int id)
    {
        // Hero types look up CrystalShopBaseMap with the crystal shop id and take the hero's skin
        // with Type 1; First throws if there is none.
        switch ((ITEM_TYPE) BaseData.CrystalShopBaseMap[id].ItemType)
        {
            case ITEM_TYPE.HERO:
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                return BaseData.SkinIdBaseMap.First(x =>
                    x.Value.HeroId == BaseData.CrystalShopBaseMap[id].ItemId && x.Value.Type == 1).Value.Id;
            case ITEM_TYPE.SKIN:
                return BaseData.CrystalShopBaseMap[id].ItemId;
            // Non-hero types get 0. SparShopItemVo calls getSkinId only after isHeroType returns
            // true.
            default:
                return 0;
        }
    }
}
