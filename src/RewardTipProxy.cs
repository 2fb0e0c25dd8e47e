/*
 * Prepares what the reward tip shows. updateReward filters the granted items, merges them into
 * rewardCommonItems and copies the transform flags, show stores a callback before opening the
 * view, and reset clears the items and flags. RewardTipView reads these fields when it draws, and
 * it calls reset and the callback when it hides.
 */
using System.Collections.Generic;
using protocol;

public class RewardTipProxy : UIProxy<RewardTipView>
{
    public EventDelegate.Callback callback;//统一奖励完后需要执行的操作
    public bool isTranformHero = false;
    public bool isTranformSkin = false;
    public List<CommonItem> rewardCommonItems = new List<CommonItem>();//展示奖励物品
    public List<ITEM_TYPE> notShowTypes = new List<ITEM_TYPE> { ITEM_TYPE.EXP, ITEM_TYPE.RANK_SCORE, ITEM_TYPE.MAX_RANK_SCORE };//不在奖励框中显示的奖励类型


    /// <summary>
    /// 显示统一奖励面板
    /// </summary>
    /// <param name="callback"></param>
    public void show(EventDelegate.Callback callback)
    {
        this.callback = callback;
        show();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void reset()
    {
        rewardCommonItems.Clear();
        isTranformHero = false;
        isTranformSkin = false;
    }
    /// <summary>
    /// 更新奖励
    /// </summary>
    /// <param name="commonUpdate"></param>
    public void updateReward(CommonUpdate commonUpdate) 
    {
        if (commonUpdate != null)
        {
            isTranformHero = commonUpdate.isTranformHero;
            isTranformSkin = commonUpdate.isTranformSkin;
            updateReward(commonUpdate.addItemList);
        }
    }
    public void updateReward(List<CommonItem> commonItems) 
    {
        // Each call replaces the previous list instead of adding to it, and a null list leaves it
        // empty.
        rewardCommonItems.Clear();
        if (commonItems != null)
        {
            for (int i = 0; i < commonItems.Count; i++)
            {
                CommonItem commonItem = commonItems[i];
                // Items with a count of zero still pass this test.
                if (commonItem.ItemNum < 0)//不显示扣除的物品
                {
                    continue;
                }
                if (notShowTypes.Contains(commonItem.ItemType))
                {
                    continue;
                }
                if (commonItem.ItemType == ITEM_TYPE.SKIN)
                {
                    int heroId = BaseData.SkinIdBaseMap[commonItem.ItemId].HeroId;
                    if (BaseData.SkinIdBaseMap[commonItem.ItemId].Quality == -1 && commonItems.Find(a => Model.userVo.isHeroType(a.ItemType) && a.ItemId == heroId) != null)//皮肤为未知皮肤，并且奖励物品中有对应英雄，则不显示皮肤
                    {
                        continue;
                    }
                }
                // Items with the same type and id merge into the first one kept, which is the
                // caller's own object, so adding to ItemNum also changes the input list. For
                // example, item A 10, item A 5, EXP 100 and a -3 item produce a single entry of
                // item A with 15.
                CommonItem rewardCommonItem = rewardCommonItems.Find(a => a.ItemType == commonItem.ItemType && a.ItemId == commonItem.ItemId);
                if (rewardCommonItem == null)
                {
                    rewardCommonItems.Add(commonItem);
                }
                else
                {
                    rewardCommonItem.ItemNum += commonItem.ItemNum;
                }
            }
        }
    }
}
