/*
 * Displays one reward icon with its count. The view object resolves the sprite name and an "X"
 * count label at construction, from either an item triple or a protocol.CommonItem, so updateData
 * only copies two strings onto widgets.
 */
using UnityEngine;

public class OfficialRewardItemVo
{
    public string spriteName;
    public string numLabel;

    public OfficialRewardItemVo(protocol.ITEM_TYPE itemType, int itemId, int itemNum)
    {
        init(itemType, itemId, itemNum);
    }
    public OfficialRewardItemVo(protocol.CommonItem commonItem)
    {
        init(commonItem.ItemType, commonItem.ItemId, commonItem.ItemNum);
    }
    private void init(protocol.ITEM_TYPE itemType, int itemId, int itemNum)
    {
        spriteName = Proxy.userProxy.getItemIcon(itemType, itemId, false);
        // A count of 5 gives X5.
        numLabel = string.Format("X{0}", itemNum);
    }
} 
   public class OfficialRewardItem : BaseItemRender  {

    public UISprite rewardSprite;
    public UILabel goldNumLabel;
    public OfficialRewardItemVo vo;
    private bool isInit;

    protected virtual void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "rewardSprite", "goldNumLabel" }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as OfficialRewardItemVo;
        // Any data that is not an OfficialRewardItemVo hides the renderer.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        rewardSprite.spriteName = vo.spriteName;
        goldNumLabel.text = vo.numLabel;
    }
}
