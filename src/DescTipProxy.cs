/*
 * Picks the text, position, offset and showJianTou flag for DescTipView, stores them in public
 * fields and then opens the view, which reads them back in redraw. Text comes from a fixed index
 * table, from a caller string, or from item config in BaseData.ItemBaseMap. Lookups that find
 * nothing return without showing.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class DescTipProxy : UIProxy<DescTipView>
{
    public Dictionary<int, string> index2Desc;
    public string showDesc;
    public Vector3 showPosition;
    public Vector3 showOffset;
    public bool showJianTou;

    public DescTipProxy()
    {
        // Fixed descriptions keyed by index; only these four keys can be shown through show(int,
        // ...).
        Dictionary<int, string> dict = new Dictionary<int, string>();
        dict.Add(0, "[FFD800FF]个人信息：[-]点击查看个人信息详情");
        dict.Add(10000, "蓝钻用户可以享受以下特权:\n1.蓝钻新手礼包\n2.蓝钻每日礼包\n3.蓝钻升级礼包\n4.购买钻石8折优惠\n5.蓝钻专属标示");
        dict.Add(10001, "从QQ游戏大厅登录享受以下特权:\n1.新手注册礼包\n2.每日活跃礼包\n3.游戏成长礼包");
        dict.Add(3000, "组队匹配一场，亲密度+1！");
        index2Desc = dict;
    }

    public void show(int index, Vector3 showPosition, Vector3 showOffset, bool showJianTou = true)
    {
        // Unknown indexes return silently, leaving the previous tip state untouched.
        if (!index2Desc.ContainsKey(index))
        {
            return;
        }
        showDesc = index2Desc[index];
        this.showPosition = showPosition;
        this.showOffset = showOffset;
        this.showJianTou = showJianTou;
        show();
    }

    public void show(CommonItem commonItem, Vector3 showPosition, Vector3 showOffset, bool showJianTou = true)
    {
        // Builds a combined key as type times 100 plus id; for example, an item with type value 3
        // and id 5 gives 305, which is then looked up in index2Desc.
        int ItemId = (int)commonItem.ItemType * 100 + commonItem.ItemId;
        this.showJianTou = showJianTou;
        show(ItemId, showPosition, showOffset, showJianTou);
    }

    public void show(string giftContent, Vector3 showPosition, Vector3 showOffset, bool showJianTou = true)
    {
        showDesc = giftContent;
        this.showPosition = showPosition;
        this.showOffset = showOffset;
        this.showJianTou = showJianTou;
        show();
    }
    public void show(int ItemType, int ItemId, Vector3 showPosition, Vector3 showOffset, bool showJianTou = true)
    {
        // These types share one description, so the id is forced to 0 to match the single config
        // row for the type.
        if (ItemType == (int)ITEM_TYPE.HONOR ||
            ItemType == (int)ITEM_TYPE.GOLD ||
            ItemType == (int)ITEM_TYPE.COIN ||
            ItemType == (int)ITEM_TYPE.DIAM ||
            ItemType == (int)ITEM_TYPE.HERO_FRAGMENT ||
            ItemType == (int)ITEM_TYPE.SKINS ||
            ItemType == (int)ITEM_TYPE.DECORATION ||
            ItemType == (int)ITEM_TYPE.CHAT_FRAME_SKIN)
        {
            ItemId = 0;
        }
        ItemBaseVo itemBaseVo = null;
        // For these types with a positive id, the row with ItemId 1 is a template whose Intro
        // holds a {0} placeholder. The row is deep-copied so that formatting in the hero name does
        // not overwrite the shared config entry.
        if ((ItemType == (int)ITEM_TYPE.SKILL && ItemId > 0) || (ItemType == (int)ITEM_TYPE.HERO_DECORATION && ItemId > 0))
        {
            // 英雄技能
            foreach (var v in BaseData.ItemBaseMap)
            {
                if (v.Value.Type == ItemType && v.Value.ItemId == 1)
                {
                    itemBaseVo = Utils.DeepCopyByReflection(v.Value);
                    break;
                }
            }
            if (itemBaseVo != null)
            {
                itemBaseVo.Intro = string.Format(itemBaseVo.Intro, Proxy.userProxy.getItemName(ITEM_TYPE.HERO, ItemId));
            }
        }
        else
        {
            foreach (var v in BaseData.ItemBaseMap)
            {
                if (v.Value.Type == ItemType && v.Value.ItemId == ItemId)
                {
                    itemBaseVo = v.Value;
                    break;
                }
            }
        }
        // No matching config row means no tip is shown.
        if (itemBaseVo == null)
        {
            return;
        }
        // The name is wrapped in yellow and the intro in white colour tags.
        showDesc = string.Format("[FFD800FF]{0}:[-][FFFFFFFF]{1}[-]", itemBaseVo.Name, itemBaseVo.Intro);
        this.showPosition = showPosition;
        this.showOffset = showOffset;
        this.showJianTou = showJianTou;
        show();
    }
}
