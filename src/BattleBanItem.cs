/*
 * Builds ban-slot head icons. The view object asks the ban proxy which skin is banned at a slot id
 * and marks the slot locked when there is one. The item then shows the lock and the icon only for
 * locked slots.
 */
using UnityEngine;

using protocol;

public class BattleBanItemVo : BaseHeroItemVo
{
    public bool locked;
    public string frame;

    public BattleBanItemVo(int tid)
    {
        int skinId = Proxy.battleBanProxy.getBanSkinId(tid);
        init(skinId);
        // getBanSkinId returns 0 when nothing is banned at tid, so a skin id of 0 means an open
        // slot.
        this.locked = skinId != 0;
        this.frame = string.Format("head_{0}_banHeadBg", tid);
    }
}

public class BattleBanItem : BaseHeroItem
{
    public GameObject locked;
    public UISprite frame;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "locked", "frame" });
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        BattleBanItemVo battleBanItemVo = data as BattleBanItemVo;
        if (battleBanItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        // The icon and the lock share one flag, so an open slot shows only its frame sprite.
        locked.SetActive(battleBanItemVo.locked);
        icon.gameObject.SetActive(battleBanItemVo.locked);
        frame.spriteName = battleBanItemVo.frame;
    }
}
