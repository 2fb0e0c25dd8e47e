/*
 * Extends the battle tile with a background sprite, a schedule grid and, for hero challenge, a tip
 * showing the remaining attempts. The view-model derives the sprite name from the battle type's
 * numeric value. Its parameterless form marks a room-entry tile with a fixed sprite. Clicks are
 * filtered here before falling through to the base open checks. While enabled, the item listens to
 * timing and battle-type-info events to refresh the hero challenge countdown.
 */
using protocol;
using UnityEngine;

public class IndexSceneBattleItemVo : IndexSceneBaseBattlelItemVo
{
    public string bg;
    public bool isRoom;

    public IndexSceneBattleItemVo(BATTLE_TYPE battleType) : base(battleType)
    {
        // A type whose numeric value is 3 gives the sprite "battle_3".
        this.bg = string.Format("battle_{0}", (int)battleType);
    }

    /// <summary>
    /// The room tile keeps the base defaults, so locked is false and battleType is the enum
    /// default. That is why the isRoom branch in onClickItem must run before any battle-type check.
    /// </summary>
    public IndexSceneBattleItemVo()
    {
        isRoom = true;
        this.bg = string.Format("battle_{0}", 100);
    }
}

public class IndexSceneBattleItem : IndexSceneBaseBattlelItem
{
    public UISprite bg;
    public UILabel labTip;
    public DataGroup timeLockedGrid;
    private IndexSceneBattleItemVo indexSceneBattleItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "bg", "labTip" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "timeLockedGrid" }, "locked");
        // The grid starts with no data. Each updateData pushes the vo's timeLockedList into it,
        // rendered by IndexSceneBattleTimeItem rows.
        timeLockedGrid.init(null, typeof(IndexSceneBattleTimeItem));
    }

    protected override void onClickItem(GameObject go)
    {
        if (indexSceneBattleItemVo.isRoom)
        {
            View.indexSceneView.indexSceneRoomPanel.show();
            return;
        }
        if (indexSceneBattleItemVo.battleType == BATTLE_TYPE.NONE)
            return;

        // Until the server's battle type info has arrived, hero challenge clicks are ignored
        // without any tip. The null check must come first because the next condition reads
        // challengeTimes from the response.
        if (indexSceneBattleItemVo.battleType == BATTLE_TYPE.HERO_CHALLENGE
            && Proxy.indexSceneProxy.battleTypeInfoResponse == null)
            return;
        if (indexSceneBattleItemVo.battleType == BATTLE_TYPE.HERO_CHALLENGE
            && Proxy.indexSceneProxy.battleTypeInfoResponse.challengeTimes <= 0)
        {
            Proxy.textTipProxy.addText("英雄挑战次数不足！");
            return;
        }

        base.onClickItem(go);
    }

    /// <summary>
    /// Adding listeners on enable and removing them on disable keeps hidden tiles from redrawing,
    /// and stops repeated activations from registering the same handler twice.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.addEventListener(BaseEvent.BattleTypeInfo, onBattleTypeInfo);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.removeEventListener(BaseEvent.BattleTypeInfo, onBattleTypeInfo);
    }

    private void onTiming(GameEventArgs e)
    {
        if (indexSceneBattleItemVo != null &&
            indexSceneBattleItemVo.battleType == BATTLE_TYPE.HERO_CHALLENGE)
        {
            redrawTip();
        }
    }

    private void onBattleTypeInfo(GameEventArgs e)
    {
        if (indexSceneBattleItemVo != null &&
            indexSceneBattleItemVo.battleType == BATTLE_TYPE.HERO_CHALLENGE)
        {
            redrawTip();
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        // base.updateData has already set vo. This keeps a second, typed reference for the fields
        // only the derived view-model has.
        indexSceneBattleItemVo = data as IndexSceneBattleItemVo;
        if (indexSceneBattleItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        bg.spriteName = indexSceneBattleItemVo.bg;

        timeLockedGrid.flushData(indexSceneBattleItemVo.timeLockedList);
        if (labTip != null)
        {
            // The tip is visible only on an unlocked hero challenge tile. redrawTip still writes
            // the text whenever the label exists.
            labTip.gameObject.SetActive(indexSceneBattleItemVo.battleType == BATTLE_TYPE.HERO_CHALLENGE
                && (!indexSceneBattleItemVo.locked));
            redrawTip();
        }
    }

    private void redrawTip()
    {
        // With no response yet, the label keeps whatever text it had before.
        var battleTypeInfoResponse = Proxy.indexSceneProxy.battleTypeInfoResponse;
        if (battleTypeInfoResponse != null)
        {
            var battleNum = battleTypeInfoResponse.challengeTimes;
            var timeSpan = Proxy.timeProxy.getTimeSpan(battleTypeInfoResponse.nextChangeUnix);
            // The count is shown against the value at VariableBaseMap[62]. The countdown line
            // appears only while the count is below that value, and it uses only minutes and
            // seconds. With 2 of 5 attempts and 4 min 7 s left, the text reads "剩余挑战次数：2/5次"
            // followed by a line "距离次数回复：04:07".
            var strTip1 = string.Format("剩余挑战次数：{0}/{1}次",
                battleNum, BaseData.VariableBaseMap[62].intValue);
            var strTip2 = battleNum < BaseData.VariableBaseMap[62].intValue
                              ? string.Format("\n距离次数回复：{0:00}:{1:00}",
                            timeSpan.Minutes, timeSpan.Seconds)
                              : string.Empty;
            labTip.text = strTip1 + strTip2;
        }
    }
}
