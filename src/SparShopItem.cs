/*
 * Crystal shop entry data and rendering. SparShopItemVo fills the ArmyShopItemVo fields from
 * CrystalShopBaseMap for one shop id. It builds a hero preview for hero types and a medal preview
 * otherwise. SparShopItem shows the score requirement and the price icon, and on click checks the
 * score before sending a purchase request.
 */
using UnityEngine;
using protocol;

public class SparShopItemVo : ArmyShopItemVo
{
    public int need;

    public SparShopItemVo(int id, bool isBuy)
    {
        isHeroType = Proxy.sparShopProxy.isHeroType(id);
        // Hero types need a skin id for the preview, which getSkinId finds through SkinIdBaseMap.
        if (Proxy.sparShopProxy.isHeroType(id))
        {
            skinId = Proxy.sparShopProxy.getSkinId(id);
            armyHeroItemVo = new ArmyHeroItemVo(skinId);
        }
        else
        {
            // 奖章类
            armyMedalItemVo = new ArmyMedalItemVo(
                BaseData.CrystalShopBaseMap[id].ItemType,
                BaseData.CrystalShopBaseMap[id].ItemId,
                BaseData.CrystalShopBaseMap[id].ItemNum
                );
        }
        // 是否购买
        this.isBuy = isBuy;

        // 配置表里已经标记了售价
        num = BaseData.CrystalShopBaseMap[id].Price.ToString();

        // 项目Id
        this.id = id;

        // 用来动态形成界面
        isOther = false;

        need = BaseData.CrystalShopBaseMap[id].NeedScore;

        itemType = (ITEM_TYPE)BaseData.CrystalShopBaseMap[id].ItemType;
        itemId = BaseData.CrystalShopBaseMap[id].ItemId;
        itemNum = BaseData.CrystalShopBaseMap[id].ItemNum;
    }
}

public class SparShopItem : ArmyShopItem
{
    private SparShopItemVo vo;

    public UILabel needText;

    public UISprite btnBG2;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new[] { "needText" });
        Utils.setUiItemWithSameName(this, new[] { "btnBG2" },"itemBtn");
    }


    protected override void onClick(GameObject go)
    {
        // The score is checked locally against playerScore. buyId is stored before the request so
        // onCrystalShopBuy can find the bought entry when the response arrives.
        if (vo.need > Proxy.sparShopProxy.playerScore)
        {
            Proxy.textTipProxy.addText("玉石积分不足");
            return;
        }

        Proxy.sparShopProxy.buyId = vo.id;
        new CrystalShopBuyRqst(vo.id).send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as SparShopItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        needText.text = string.Format("需要积分：{0}", vo.need);
        // PriceType 1 shows s_1, 2 shows s_2, and any other value shows s_10.
        btnBG2.spriteName = BaseData.CrystalShopBaseMap[vo.id].PriceType == 1 ? "s_1" : BaseData.CrystalShopBaseMap[vo.id].PriceType == 2 ? "s_2" : "s_10";
    }
}
