/*
 * Defines the vo and the item for a custom-room battle entry on the index scene. The vo adds a
 * ban-pick flag to the battle item vo and clears locked when the base also set showTimeLocked. The
 * item shows a ban-pick marker. On click it checks the level and the hero count, then sets a
 * DIY-team battle and opens battle preparation.
 */
using UnityEngine;
using protocol;

public class IndexSceneRoomItemVo : IndexSceneBattleItemVo
{
    public bool isBanPick;

    public IndexSceneRoomItemVo(protocol.BATTLE_TYPE battleType, bool isBanPick)
        : base(battleType)
    {
        this.isBanPick = isBanPick;

        // When the base constructor marks the entry both locked and showTimeLocked, locked is
        // cleared here.
        if(locked && showTimeLocked)
        {
            locked = false;
        }
    }
}

public class IndexSceneRoomItem : IndexSceneBattleItem
{
    public GameObject banPick;

    private IndexSceneRoomItemVo indexSceneRoomItemVo;

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "banPick" }, string.Empty);
    }

    protected override void onClickItem(GameObject go)
    {
		// Either failed check ends the click before battleVo is changed. Passing both sets the DIY
		// battle with the vo's ban-pick flag.
		if (!isBattleLevelOpen())
		{
			return;
		}

        if (!Proxy.battleBanProxy.isHeroEnough(protocol.TEAM_TYPE.DIY, indexSceneRoomItemVo.isBanPick))
        {
            return;
        }

        Model.battleVo.setTheBattleType(indexSceneRoomItemVo.battleType, protocol.TEAM_TYPE.DIY, indexSceneRoomItemVo.isBanPick);
		Proxy.battlePrepareProxy.show();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        indexSceneRoomItemVo = data as IndexSceneRoomItemVo;
        if (indexSceneRoomItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        banPick.SetActive(indexSceneRoomItemVo.isBanPick);
    }
}
