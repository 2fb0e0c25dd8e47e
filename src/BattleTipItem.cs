/*
 * List item for the full battle tip panel. Each item carries one BattleTipEnum and highlights on
 * hover; a click sends that tip at the panel's position and closes the panel.
 */
using protocol;
using UnityEngine;

public class BattleTipItemVo
{
    public BattleTipEnum battleTipEnum;

    public BattleTipItemVo(BattleTipEnum battleTipEnum)
    {
        this.battleTipEnum = battleTipEnum;
    }
}

public class BattleTipItem : BaseItemRender
{
    public GameObject selected;
    private bool isInit = false;
    private BattleTipItemVo battleTipItemVo;
    /// <summary>
    /// The flag makes Awake and updateData, whichever runs first, bind selected and the listeners
    /// only once.
    /// </summary>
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
        // The panel's position is in UI camera world space. It is turned into screen space and
        // then into main camera world space, keeping the screen z from the first conversion,
        // before it is sent.
        Vector3 targetPostion = View.battleView.battleTipPanel.transform.position;
        Vector3 screenPosition = UICamera.currentCamera.WorldToScreenPoint(targetPostion);
        Vector3 worldPosition = Camera.main.ScreenToWorldPoint(screenPosition);
        Proxy.battleProxy.sendBattleTip(battleTipItemVo.battleTipEnum, worldPosition);
        View.battleView.battleTipPanel.hide();
    }
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleTipItemVo = data as BattleTipItemVo;
        if (battleTipItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        selected.SetActive(false);
    }
}
