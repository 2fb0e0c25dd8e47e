/*
 * Observer cards for the ban and pick phase. The view object keeps the user's uid, a switch type
 * and a background sprite based on the team. While enabled, the item listens for ban-pick switch
 * messages and changes its icon to the announced skin, but only when both the uid and the switch
 * type match its own.
 */
using UnityEngine;

using System;
using protocol;

public class BattleBanObserverItemVo : BaseHeroShowItemVo
{
    public string bg;
    public string uid;
    public BAN_PICK_SWITCH_TYPE switchType;

    /// <summary>
    /// The base is given skin 0, so the icon stays in that base state until a matching switch
    /// message arrives.
    /// </summary>
    public BattleBanObserverItemVo(BattleUserVo battleUserVo, BAN_PICK_SWITCH_TYPE switchType) : base(0)
    {
        uid = battleUserVo.uid;
        this.switchType = switchType;

        // The sprite name comes from the team id; for example, tId 2 gives "observer_2".
        bg = string.Format("observer_{0}", battleUserVo.tId);
    }
}

public class BattleBanObserverItem : BaseHeroShowItem
{
    public UISprite bg;

    private BattleBanObserverItemVo battleBanObserverItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "bg" });
    }

    void OnEnable()
    {
        // Paired with the removal in OnDisable, so hidden cards stop reacting to switches.
        MsgManager.Instance.addEventListener(MSG.BattleBanPickSwitch, onBattleBanPickSwitch);
    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(MSG.BattleBanPickSwitch, onBattleBanPickSwitch);
    }

    private void onBattleBanPickSwitch(GameEventArgs e)
    {
        BattleBanPickSwitchResponse response = (e.data as Message).response.battleBanPickSwitchResponse;
        if (!response.uid.Equals(battleBanObserverItemVo.uid))
        {
            return;
        }

        if (response.switchType != battleBanObserverItemVo.switchType)
        {
            return;
        }

        icon.spriteName = Proxy.heroProxy.getSkinShowIcon(response.switchSkinId);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        battleBanObserverItemVo = data as BattleBanObserverItemVo;
        if (battleBanObserverItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        bg.spriteName = battleBanObserverItemVo.bg;
    }
}
