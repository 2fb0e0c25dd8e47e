/*
 * Collects the reward items and conversion flags that SlowRewardTipView shows, plus an optional
 * callback for when the tip closes. updateReward filters incoming items into rewardCommonItems,
 * and reset clears the items and flags.
 */
using System;
using System.Collections.Generic;

using protocol;
using UnityEngine;

public class SlowRewardTipProxy : UIProxy<SlowRewardTipView>
{
    public EventDelegate.Callback callback;

    // 是否转化成英雄碎片
    public bool isTranformHero;
    public bool isTranformSkin;

    public List<CommonItem> rewardCommonItems = new List<CommonItem>();


    // 不显示奖励的类型
    public List<ITEM_TYPE> notShowTypes = new List<ITEM_TYPE>
    {
        ITEM_TYPE.EXP, 
        ITEM_TYPE.RANK_SCORE,
        ITEM_TYPE.MAX_RANK_SCORE,
    };

    public void show(EventDelegate.Callback callback)
    {
        this.callback = callback;
        show();
    }

    public void reset()
    {
        rewardCommonItems.Clear();
        isTranformHero = false;
        isTranformSkin = false;
    }

    public void updateReward(CommonUpdate commonUpdate)
    {
        // A null update leaves the stored items and flags unchanged.
        if (commonUpdate != null)
        {
            isTranformHero = commonUpdate.isTranformHero;
            isTranformSkin = commonUpdate.isTranformSkin;
            updateReward(commonUpdate.addItemList);
        }
    }

    public void updateReward(List<CommonItem> commonItems)
    {
        rewardCommonItems.Clear();
        if (commonItems != null)
        {
            for (int i = 0; i < commonItems.Count; i++)
            {
                var commonItem = commonItems[i];
                // Three cases are skipped: negative amounts, types in notShowTypes, and a Quality
                // -1 skin when the same list holds a hero-type item for that skin's hero. Example:
                // a hero arriving with its Quality -1 skin shows only the hero.
                if (commonItem.ItemNum < 0)
                    continue;
                if (notShowTypes.Contains(commonItem.ItemType))
                    continue;

                if (commonItem.ItemType == ITEM_TYPE.SKIN)
                {
                    var heroId = BaseData.SkinIdBaseMap[commonItem.ItemId].HeroId;
                    if (BaseData.SkinIdBaseMap[commonItem.ItemId].Quality == -1
                        && commonItems.Find(a => Model.userVo.isHeroType(a.ItemType) && a.ItemId == heroId) != null)
                        continue;
                }
                rewardCommonItems.Add(commonItem);
            }
        }
    }
}
