/*
 * Builds one group of permanent type-2 battle effects for the defeat effect panel. The Id picks
 * the title, background and filter: effects not limited to a hero split into not-bought and bought
 * groups, and a hero id lists that hero's effects. bHadDefeatEffect is set when the group holds a
 * bought effect.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserDefeatEffectVo
{
    public string title;
    public string bg;
    public bool bHadDefeatEffect;
    public int Id;

    public List<UserSetPerformanceItemVo> itemList = new List<UserSetPerformanceItemVo>();



    public UserDefeatEffectVo(int Id)
    {
        this.updateUserDefeatEffect(Id);
    }

    /// <summary>
    /// Id : -1代表未拥有任何战斗泡泡特效,0代表已拥有拥有战斗泡泡特效，英雄id代表特定英雄拥有战斗泡泡特效
    /// </summary>
    /// <param name="Id"></param>
    public void updateUserDefeatEffect(int Id)
    {
        this.Id = Id;
        switch(this.Id)
        {
            case -1:
                this.title = "未拥有";
                this.bg = "Img_unBelongDeco_user";
                break;
            case 0:
                this.title = "已拥有";
                this.bg = "Img_belongDeco_user";
                break;
            default:
                // A hero group's title is the hero name from HeroBaseMap.
                this.title = BaseData.HeroBaseMap[this.Id].Name;
                this.bg = "Img_heroDeco_user";
                break;
        }

        // Cleared so that calling this again replaces the items instead of appending.
        this.itemList.Clear();

        foreach (KeyValuePair<int, FightShowToolBaseVo> kv in BaseData.FightShowToolBaseMap)
        {
            // Only type 2 entries with ExpireTime -1 are considered, in every group.
            if (kv.Value.Type == 2 && kv.Value.ExpireTime == -1)
            {
                if (this.Id == -1)
                {
                    if(kv.Value.LimitedHero == 0)
                    {
                        protocol.CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(2, kv.Value.BubbleId);
                        // A missing bubble record counts as not bought, so such effects land in
                        // this group.
                        if (commonBattleBubble == null || !commonBattleBubble.isBuy)
                        {
                            this.itemList.Add(new UserSetPerformanceItemVo(kv.Value));
                        }
                    }
                }
                else if(this.Id == 0)
                {
                    if (kv.Value.LimitedHero == 0)
                    {
                        protocol.CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(2, kv.Value.BubbleId);
                        if (commonBattleBubble != null && commonBattleBubble.isBuy)
                        {
                            this.itemList.Add(new UserSetPerformanceItemVo(kv.Value));
                            this.bHadDefeatEffect = true;
                        }
                    }
                }
                else
                {
                    if (kv.Value.LimitedHero == this.Id)
                    {
                        // Hero groups list every effect for that hero, bought or not; ownership
                        // only sets bHadDefeatEffect.
                        this.itemList.Add(new UserSetPerformanceItemVo(kv.Value));
                        protocol.CommonBattleBubble commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(2, kv.Value.BubbleId);
                        if (commonBattleBubble != null && commonBattleBubble.isBuy)
                        {
                            this.bHadDefeatEffect = true;
                        }
                    }
                }
            } 
        }
    }
}
