/*
 * Hero/skin cell in the ban/pick grid that shows selected and locked markers from a
 * BattleBanHeroItemVo. Clicking an unlocked cell asks BattleBanProxy to select its skin.
 */
using System;
using protocol;
using UnityEngine;

public class BattleBanHeroItem : BaseHeroItem
{
    /* 自动生成代码，请勿修改 start */
    public GameObject locked;
    public GameObject selected;
    /* 自动生成代码，请勿修改 end */

    private BattleBanHeroItemVo battleBanHeroItemVo;

    protected override void initItem()
    {
        base.initItem();

        this.setUiItemWithSameName(new String[] { "selected", "locked" }, "");


        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

	private void onClickItem(GameObject go)
	{
		// Relies on updateData having stored the data before any click arrives.
		if (battleBanHeroItemVo.locked)
		{
			return;
		}
		// While the step is still DEFAULT_VIEW, a click only shows a waiting tip.
		if (Proxy.battleBanProxy.commonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW)
		{
			Proxy.textTipProxy.addText("正在等待其他玩家进入！");
			return;
		}
		Proxy.battleBanProxy.selectSkin(battleBanHeroItemVo.skinId);
	}

    override public void updateData(System.Object data)
    {

        base.updateData(data);
        init();

        this.battleBanHeroItemVo = data as BattleBanHeroItemVo;
        if (this.battleBanHeroItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        selected.SetActive(battleBanHeroItemVo.selected);
        locked.SetActive(battleBanHeroItemVo.locked);
    }
}
