/*
 * Holds the battle box state that the view draws: the battle counter, the boxes not yet placed,
 * the timed slots, and a fixed list of drop-rate text lines. In init it subscribes to four server
 * replies. The info reply replaces all state and shows the screen. The place, delete and award
 * replies change the lists in place and ask the view to repaint. Place and delete act on the box
 * whose id equals selectedBoxId, and award acts on the slot whose slotId equals
 * selectedTreasureBoxId, so these fields must be set before the matching reply arrives.
 */
using System;
using System.Collections.Generic;
using protocol;

public class BattleBoxProxy : UIProxy<BattleBoxView>
{
    /// <summary>
    /// Shown by the view as the first number of a "{0}/3" label. Only onBattleBoxInfo writes it.
    /// </summary>
    public int battleTimes;

    /// <summary>
    /// Boxes not yet placed in a slot; the view shows their Count out of 5. Replaced whole on info
    /// replies, and loses one entry on each place or delete reply.
    /// </summary>
    public List<CommonBoxInfo> commonBoxInfoList = new List<CommonBoxInfo>();
    /// <summary>
    /// One entry per slot. A slot with boxTypeId 0 is empty, and getUnix holds the time its box
    /// becomes ready. isOpen false makes the item renderer draw the slot as locked.
    /// </summary>
    public List<CommonBoxSlotInfo> commonBoxSlotInfoList = new List<CommonBoxSlotInfo>();
    /// <summary>
    /// Display-only lines for the rate popup opened from the view's probability button. This class
    /// fills the list but never reads it.
    /// </summary>
    public List<String> probabilityArr = new List<String>();

    /// <summary>
    /// Id of the box that a place or delete reply applies to. It is written from outside this
    /// class.
    /// </summary>
    public int selectedBoxId;
    /// <summary>
    /// slotId of the slot that an award reply applies to. BattleBoxTreasureItem.OnClickOpen sets it
    /// before sending the request.
    /// </summary>
    public int selectedTreasureBoxId;

    public BattleBoxProxy()
    {
    }

    /// <summary>
    /// Registers the four reply handlers with MsgManager and builds the rate table. This class
    /// never removes the handlers.
    /// </summary>
    protected override void init()
    {
        base.init();

        MsgManager.Instance.addEventListener(MSG.BattleBoxInfo, new VelvitroEvent(onBattleBoxInfo));
        MsgManager.Instance.addEventListener(MSG.BattleBoxDelete, new VelvitroEvent(onDeleteBattleBox));
        MsgManager.Instance.addEventListener(MSG.BattleBoxIntoSlot, new VelvitroEvent(onPutBattleBoxIntoSlot));
        MsgManager.Instance.addEventListener(MSG.BattleBoxAward, new VelvitroEvent(onGetBattleBoxAward));
        // Three sections follow, and each starts with a header line that ends in a full-width
        // colon and has no rate. Every other line is an item name, a * and a count, then a
        // full-width colon and the chance of that item.
        probabilityArr.Add("银宝箱：");
        probabilityArr.Add("银币*333：100%");
        probabilityArr.Add("金币*10：100%");
        probabilityArr.Add("玉石*3：100%");
        probabilityArr.Add("纳米核心*1：2.58%");
        probabilityArr.Add("突击女警结晶*10：5.17%");
        probabilityArr.Add("冲锋战士结晶*10：5.17%");
        probabilityArr.Add("散弹猎人结晶*10：5.17%");
        probabilityArr.Add("炮兵班长结晶*10：5.17%");
        probabilityArr.Add("火男结晶*10：5.17%");
        probabilityArr.Add("医博士结晶*10：5.17%");
        probabilityArr.Add("忍者·李结晶*10：5.17%");
        probabilityArr.Add("神将姜维结晶*10：5.17%");
        probabilityArr.Add("时空战士结晶*10：5.17%");
        probabilityArr.Add("未来守护者结晶*10：0.05%");
        probabilityArr.Add("暗影刺客结晶*10：0.05%");
        probabilityArr.Add("回力英雄结晶*10：0.05%");
        probabilityArr.Add("爆弹专家结晶*10：0.05%");
        probabilityArr.Add("紫女结晶*10：0.05%");
        probabilityArr.Add("假面天使结晶*10：0.05%");
        probabilityArr.Add("伊泽结晶*10：0.05%");
        probabilityArr.Add("脉冲小子结晶*10：0.05%");
        probabilityArr.Add("千机君结晶*10：0.05%");
        probabilityArr.Add("王牌飞行员结晶*10：0.05%");
        probabilityArr.Add("小离结晶*10：0.05%");
        probabilityArr.Add("气宗熊猫结晶*10：0.05%");
        probabilityArr.Add("张小飞结晶*10：0.05%");
        probabilityArr.Add("仙灵龙女结晶*10：0.05%");
        probabilityArr.Add("丘比特结晶*10：0.05%");
        probabilityArr.Add("枪炮师结晶*10：0.05%");
        probabilityArr.Add("机铠结晶*10：0.05%");
        probabilityArr.Add("剑帝结晶*10：0.05%");
        probabilityArr.Add("阵列载体*1：2.58%");
        probabilityArr.Add("突击女警设计图*10：5.17%");
        probabilityArr.Add("冲锋战士设计图*10：5.17%");
        probabilityArr.Add("散弹猎人设计图*10：5.17%");
        probabilityArr.Add("炮兵班长设计图*10：5.17%");
        probabilityArr.Add("火男设计图*10：5.17%");
        probabilityArr.Add("医博士设计图*10：5.17%");
        probabilityArr.Add("忍者·李设计图*10：5.17%");
        probabilityArr.Add("神将姜维设计图*10：5.17%");
        probabilityArr.Add("时空战士设计图*10：5.17%");
        probabilityArr.Add("未来守护者设计图*10：0.05%");
        probabilityArr.Add("暗影刺客设计图*10：0.05%");
        probabilityArr.Add("回力英雄设计图*10：0.05%");
        probabilityArr.Add("爆弹专家设计图*10：0.05%");
        probabilityArr.Add("紫女设计图*10：0.05%");
        probabilityArr.Add("假面天使设计图*10：0.05%");
        probabilityArr.Add("伊泽设计图*10：0.05%");
        probabilityArr.Add("脉冲小子设计图*10：0.05%");
        probabilityArr.Add("千机君设计图*10：0.05%");
        probabilityArr.Add("王牌飞行员设计图*10：0.05%");
        probabilityArr.Add("小离设计图*10：0.05%");
        probabilityArr.Add("气宗熊猫设计图*10：0.05%");
        probabilityArr.Add("张小飞设计图*10：0.05%");
        probabilityArr.Add("仙灵龙女设计图*10：0.05%");
        probabilityArr.Add("丘比特设计图*10：0.05%");
        probabilityArr.Add("枪炮师设计图*10：0.05%");
        probabilityArr.Add("机铠设计图*10：0.05%");
        probabilityArr.Add("剑帝设计图*10：0.05%");

        // Second section header. It repeats the first section's items at slightly different rates
        // and appends extra single-count entries at the end.
        probabilityArr.Add("金宝箱：");
        probabilityArr.Add("银币*666：100%");
        probabilityArr.Add("金币*18：100%");
        probabilityArr.Add("玉石*3：100%");
        probabilityArr.Add("纳米核心*1：2.57%");
        probabilityArr.Add("突击女警结晶*10：5.14%");
        probabilityArr.Add("冲锋战士结晶*10：5.14%");
        probabilityArr.Add("散弹猎人结晶*10：5.14%");
        probabilityArr.Add("炮兵班长结晶*10：5.14%");
        probabilityArr.Add("火男结晶*10：5.14%");
        probabilityArr.Add("医博士结晶*10：5.14%");
        probabilityArr.Add("忍者·李结晶*10：5.14%");
        probabilityArr.Add("神将姜维结晶*10：5.14%");
        probabilityArr.Add("时空战士结晶*10：5.14%");
        probabilityArr.Add("未来守护者结晶*10：0.05%");
        probabilityArr.Add("暗影刺客结晶*10：0.05%");
        probabilityArr.Add("回力英雄结晶*10：0.05%");
        probabilityArr.Add("爆弹专家结晶*10：0.05%");
        probabilityArr.Add("紫女结晶*10：0.05%");
        probabilityArr.Add("假面天使结晶*10：0.05%");
        probabilityArr.Add("伊泽结晶*10：0.05%");
        probabilityArr.Add("脉冲小子结晶*10：0.05%");
        probabilityArr.Add("千机君结晶*10：0.05%");
        probabilityArr.Add("王牌飞行员结晶*10：0.05%");
        probabilityArr.Add("小离结晶*10：0.05%");
        probabilityArr.Add("气宗熊猫结晶*10：0.05%");
        probabilityArr.Add("张小飞结晶*10：0.05%");
        probabilityArr.Add("仙灵龙女结晶*10：0.05%");
        probabilityArr.Add("丘比特结晶*10：0.05%");
        probabilityArr.Add("枪炮师结晶*10：0.05%");
        probabilityArr.Add("机铠结晶*10：0.05%");
        probabilityArr.Add("剑帝结晶*10：0.05%");
        probabilityArr.Add("阵列载体*1：2.57%");
        probabilityArr.Add("晶圆*1：0.05%");
        probabilityArr.Add("突击女警设计图*10：5.14%");
        probabilityArr.Add("冲锋战士设计图*10：5.14%");
        probabilityArr.Add("散弹猎人设计图*10：5.14%");
        probabilityArr.Add("炮兵班长设计图*10：5.14%");
        probabilityArr.Add("火男设计图*10：5.14%");
        probabilityArr.Add("医博士设计图*10：5.14%");
        probabilityArr.Add("忍者·李设计图*10：5.14%");
        probabilityArr.Add("神将姜维设计图*10：5.14%");
        probabilityArr.Add("时空战士设计图*10：5.14%");
        probabilityArr.Add("未来守护者设计图*10：0.05%");
        probabilityArr.Add("暗影刺客设计图*10：0.05%");
        probabilityArr.Add("回力英雄设计图*10：0.05%");
        probabilityArr.Add("爆弹专家设计图*10：0.05%");
        probabilityArr.Add("紫女设计图*10：0.05%");
        probabilityArr.Add("假面天使设计图*10：0.05%");
        probabilityArr.Add("伊泽设计图*10：0.05%");
        probabilityArr.Add("脉冲小子设计图*10：0.05%");
        probabilityArr.Add("千机君设计图*10：0.05%");
        probabilityArr.Add("王牌飞行员设计图*10：0.05%");
        probabilityArr.Add("小离设计图*10：0.05%");
        probabilityArr.Add("气宗熊猫设计图*10：0.05%");
        probabilityArr.Add("张小飞设计图*10：0.05%");
        probabilityArr.Add("仙灵龙女设计图*10：0.05%");
        probabilityArr.Add("丘比特设计图*10：0.05%");
        probabilityArr.Add("枪炮师设计图*10：0.05%");
        probabilityArr.Add("机铠设计图*10：0.05%");
        probabilityArr.Add("剑帝设计图*10：0.05%");
        probabilityArr.Add("乔医生*1：0.05%");
        probabilityArr.Add("狂徒*1：0.05%");
        probabilityArr.Add("火男·霸*1：0.05%");
        probabilityArr.Add("神将姜维·牛仔*1：0.05%");
        probabilityArr.Add("暗影·唐门*1：0.05%");
        probabilityArr.Add("回力英雄·叶凡*1：0.05%");
        probabilityArr.Add("假面天使·玛利*1：0.05%");
        probabilityArr.Add("天罡·宇航员*1：0.05%");
        probabilityArr.Add("小离·学姐*1：0.05%");
        probabilityArr.Add("王牌飞行员·林奇*1：0.05%");
        // Third section header. It follows the same pattern, with larger amounts in its first
        // lines and eight more single-count entries after those of the second section.
        probabilityArr.Add("神秘宝箱：");
        probabilityArr.Add("银币*2000：100%");
        probabilityArr.Add("金币*28：100%");
        probabilityArr.Add("玉石*3：100%");
        probabilityArr.Add("纳米核心*1：2.57%");
        probabilityArr.Add("突击女警结晶*10：5.14%");
        probabilityArr.Add("冲锋战士结晶*10：5.14%");
        probabilityArr.Add("散弹猎人结晶*10：5.14%");
        probabilityArr.Add("炮兵班长结晶*10：5.14%");
        probabilityArr.Add("火男结晶*10：5.14%");
        probabilityArr.Add("医博士结晶*10：5.14%");
        probabilityArr.Add("忍者·李结晶*10：5.14%");
        probabilityArr.Add("神将姜维结晶*10：5.14%");
        probabilityArr.Add("时空战士结晶*10：5.14%");
        probabilityArr.Add("未来守护者结晶*10：0.05%");
        probabilityArr.Add("暗影刺客结晶*10：0.05%");
        probabilityArr.Add("回力英雄结晶*10：0.05%");
        probabilityArr.Add("爆弹专家结晶*10：0.05%");
        probabilityArr.Add("紫女结晶*10：0.05%");
        probabilityArr.Add("假面天使结晶*10：0.05%");
        probabilityArr.Add("伊泽结晶*10：0.05%");
        probabilityArr.Add("脉冲小子结晶*10：0.05%");
        probabilityArr.Add("千机君结晶*10：0.05%");
        probabilityArr.Add("王牌飞行员结晶*10：0.05%");
        probabilityArr.Add("小离结晶*10：0.05%");
        probabilityArr.Add("气宗熊猫结晶*10：0.05%");
        probabilityArr.Add("张小飞结晶*10：0.05%");
        probabilityArr.Add("仙灵龙女结晶*10：0.05%");
        probabilityArr.Add("丘比特结晶*10：0.05%");
        probabilityArr.Add("枪炮师结晶*10：0.05%");
        probabilityArr.Add("机铠结晶*10：0.05%");
        probabilityArr.Add("剑帝结晶*10：0.05%");
        probabilityArr.Add("晶圆*1：0.05%");
        probabilityArr.Add("阵列载体*1：2.57%");
        probabilityArr.Add("突击女警设计图*10：5.14%");
        probabilityArr.Add("冲锋战士设计图*10：5.14%");
        probabilityArr.Add("散弹猎人设计图*10：5.14%");
        probabilityArr.Add("炮兵班长设计图*10：5.14%");
        probabilityArr.Add("火男设计图*10：5.14%");
        probabilityArr.Add("医博士设计图*10：5.14%");
        probabilityArr.Add("忍者·李设计图*10：5.14%");
        probabilityArr.Add("神将姜维设计图*10：5.14%");
        probabilityArr.Add("时空战士设计图*10：5.14%");
        probabilityArr.Add("未来守护者设计图*10：0.05%");
        probabilityArr.Add("暗影刺客设计图*10：0.05%");
        probabilityArr.Add("回力英雄设计图*10：0.05%");
        probabilityArr.Add("爆弹专家设计图*10：0.05%");
        probabilityArr.Add("紫女设计图*10：0.05%");
        probabilityArr.Add("假面天使设计图*10：0.05%");
        probabilityArr.Add("伊泽设计图*10：0.05%");
        probabilityArr.Add("脉冲小子设计图*10：0.05%");
        probabilityArr.Add("千机君设计图*10：0.05%");
        probabilityArr.Add("王牌飞行员设计图*10：0.05%");
        probabilityArr.Add("小离设计图*10：0.05%");
        probabilityArr.Add("气宗熊猫设计图*10：0.05%");
        probabilityArr.Add("张小飞设计图*10：0.05%");
        probabilityArr.Add("仙灵龙女设计图*10：0.05%");
        probabilityArr.Add("丘比特设计图*10：0.05%");
        probabilityArr.Add("枪炮师设计图*10：0.05%");
        probabilityArr.Add("机铠设计图*10：0.05%");
        probabilityArr.Add("剑帝设计图*10：0.05%");
        probabilityArr.Add("乔医生*1：0.05%");
        probabilityArr.Add("狂徒*1：0.05%");
        probabilityArr.Add("火男·霸*1：0.05%");
        probabilityArr.Add("神将姜维·牛仔*1：0.05%");
        probabilityArr.Add("暗影·唐门*1：0.05%");
        probabilityArr.Add("回力英雄·叶凡*1：0.05%");
        probabilityArr.Add("假面天使·玛利*1：0.05%");
        probabilityArr.Add("天罡·宇航员*1：0.05%");
        probabilityArr.Add("小离·学姐*1：0.05%");
        probabilityArr.Add("王牌飞行员·林奇*1：0.05%");
        probabilityArr.Add("散弹猎人*1：0.05%");
        probabilityArr.Add("医博士*1：0.05%");
        probabilityArr.Add("忍者·李*1：0.05%");
        probabilityArr.Add("暗影刺客*1：0.05%");
        probabilityArr.Add("爆弹专家*1：0.05%");
        probabilityArr.Add("紫女*1：0.05%");
        probabilityArr.Add("伊泽*1：0.05%");
        probabilityArr.Add("气宗熊猫*1：0.05%");
    }

    /// <summary>
    /// Applies the item changes from the reply to the user model and shows the reward popup with
    /// the same changes. It then zeroes the opened slot's box type and time, which the item
    /// renderer draws as an empty slot because the slot stays open with boxTypeId not above 0. A
    /// full redraw follows so the counter and both lists match the new state.
    /// </summary>
    private void onGetBattleBoxAward(GameEventArgs e)
    {
        BattleBoxAwardResponse response = (e.data as Message).response.battleBoxAwardResponse;
        Model.userVo.update(response.commonUpdate);

        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // Both lookups need a slot whose slotId equals selectedTreasureBoxId, because Find returns
        // null when none matches.
        commonBoxSlotInfoList.Find(x => x.slotId == selectedTreasureBoxId).boxTypeId = 0;
        commonBoxSlotInfoList.Find(x => x.slotId == selectedTreasureBoxId).getUnix = 0;

        view.redraw();
    }

    /// <summary>
    /// Moves the selected box into the first slot whose boxTypeId is 0, then takes it out of the
    /// unplaced list. The reply's payload is not read; the ready time is computed locally from
    /// BaseData.
    /// </summary>
    private void onPutBattleBoxIntoSlot(GameEventArgs e)
    {
        // Find takes the first empty slot in list order without looking at isOpen. The slot is set
        // open two lines below.
        CommonBoxSlotInfo info = commonBoxSlotInfoList.Find(x => x.boxTypeId == 0);
        info.boxTypeId = commonBoxInfoList.Find(x => x.id == selectedBoxId).boxTypeId;
        // Ready time is now plus the box type's Time multiplied by 60, so Time 30 gives now plus
        // 1800. BaseData.BattleTreasureBaseMap must have an entry for this boxTypeId.
        info.getUnix = Proxy.timeProxy.getTimestampNow() + BaseData.BattleTreasureBaseMap[info.boxTypeId].Time * 60;
        info.isOpen = true;

        // The box is removed only after the slot has copied its boxTypeId. Removing it first would
        // make the lookup above return null.
        commonBoxInfoList.Remove(commonBoxInfoList.Find(x => x.id == selectedBoxId));

        // Repaints the box list, the slots and the counter without resetting the box list's scroll
        // position.
        view.refreshTheBoxList();
    }

    /// <summary>
    /// Drops the selected box from the unplaced list. The reply's payload is not read.
    /// </summary>
    private void onDeleteBattleBox(GameEventArgs e)
    {
        commonBoxInfoList.Remove(commonBoxInfoList.Find(x => x.id == selectedBoxId));

        view.refreshTheBoxList();
    }

    /// <summary>
    /// Replaces all state from the info reply. The new lists hold the same slot objects as the
    /// response, so later edits to slots also change the response's objects. It then shows the
    /// screen through the shared battleBoxProxy instance, and BattleBoxView.show redraws from these
    /// fields.
    /// </summary>
    private void onBattleBoxInfo(GameEventArgs e)
    {
        BattleBoxInfoResponse response = (e.data as Message).response.battleBoxInfoResponse;

        battleTimes = response.battleTimes;
        commonBoxInfoList = new List<CommonBoxInfo>(response.commonBoxInfo);
        commonBoxSlotInfoList = new List<CommonBoxSlotInfo>(response.commonBoxSlotInfo);

        Proxy.battleBoxProxy.show();
    }
}
