/*
 * Simpler tip list item used by the small map's tip panel. It has the same hover highlight as the
 * full item, but a click sends the tip with the panel's local position divided by Utils.scale and
 * then hides that panel.
 */
using UnityEngine;
using protocol;

public class BattleTipSimpleItemVo
{
    public BattleTipEnum battleTipEnum;

    public BattleTipSimpleItemVo(BattleTipEnum battleTipEnum)
    {
        this.battleTipEnum = battleTipEnum;
    }
}

public class BattleTipSimpleItem : BaseItemRender
{
    public GameObject selected;
    private bool isInit = false;
    private BattleTipSimpleItemVo battleTipSimpleItemVo;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "selected" });
        UIEventListener.Get(gameObject).onHover = onHoverItem;
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            selected.SetActive(true);
        }
        else
        {
            selected.SetActive(false);
        }
    }

    private void onClickItem(GameObject go)
    {
        Vector3 targetPostion = View.battleView.battleSmallMapPanel.battleTipSimplePanel.transform.localPosition;
        // Dividing by Utils.scale and dropping z: a local position of (120, -60) with a scale of 2
        // is sent as (60, -30, 0).
        Vector3 pos = new Vector3(targetPostion.x / Utils.scale, targetPostion.y / Utils.scale, 0);
        Proxy.battleProxy.sendBattleTip(battleTipSimpleItemVo.battleTipEnum, pos);
        View.battleView.battleSmallMapPanel.battleTipSimplePanel.hide();
    }
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleTipSimpleItemVo = data as BattleTipSimpleItemVo;
        if (battleTipSimpleItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The highlight is cleared on every rebind, so a reused item does not keep the hover state
        // of its previous data.
        selected.SetActive(false);
    }
}
