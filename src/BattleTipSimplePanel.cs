/*
 * Small map variant of the tip panel. It has the same lifecycle as the full tip panel, with a grid
 * of BattleTipSimpleItem, one per BattleTipEnum value, rebuilt on every show.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleTipSimplePanel : MonoBehaviour
{
    public GameObject btnClose;
    public DataGroup tipGrid;
    private bool isInit = false;
    public List<BattleTipSimpleItemVo> tipList = new List<BattleTipSimpleItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "tipGrid", "btnClose" });
        tipGrid.init(tipList, typeof(BattleTipSimpleItem));
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// init runs here too, so the grid and the close button are bound even if show is called before
    /// Awake. The position is set in world space before the grid is refilled.
    /// </summary>
    public void show(Vector3 position)
    {
        init();
        gameObject.SetActive(true);
        transform.position = position;
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTipGrid();
    }

    private void redrawTipGrid()
    {
        tipList.Clear();
        foreach (BattleTipEnum battleTipEnum in System.Enum.GetValues(typeof(BattleTipEnum)))
        {
            tipList.Add(new BattleTipSimpleItemVo(battleTipEnum));
        }
        tipGrid.flushData();
    }
}
