/*
 * Shows a single observer card for the current ban step. It takes the first position of the
 * proxy's current step, looks up that user on the step's team, and passes them to the item as a
 * BAN_ entry, so only ban switches change its icon.
 */
using UnityEngine;
using protocol;

public class BattleBanObserverBanPanel : MonoBehaviour
{
    public BattleBanObserverItem battleBanObserverItem;
    private bool isInit = false;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "battleBanObserverItem" });
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        CommonBanPickStep commonBanPickStep = Proxy.battleBanProxy.commonBanPickStep;
        // Expects posList to hold at least one entry; any later positions are not shown here.
        int pos = commonBanPickStep.posList[0];
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(commonBanPickStep.tId, pos);
        battleBanObserverItem.updateData(new BattleBanObserverItemVo(battleUserVo, BAN_PICK_SWITCH_TYPE.BAN_));
    }
}
