/*
 * Full battle tip panel, opened at a world position. Each time it is shown, it fills its grid with
 * one BattleTipItem per BattleTipEnum value; the close button or a click on an item hides it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 战场罗盘分享面板
/// </summary>
public class BattleTipPanel : MonoBehaviour
{
    public GameObject btnClose;
    public DataGroup tipGrid;
    private bool isInit = false;
    public List<BattleTipItemVo> tipList = new List<BattleTipItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "tipGrid", "btnClose" });
        tipGrid.init(tipList, typeof(BattleTipItem));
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
        // The list is cleared and refilled rather than replaced, so it stays the instance that was
        // handed to tipGrid.init. Items follow the order that Enum.GetValues returns.
        tipList.Clear();
        foreach (BattleTipEnum battleTipEnum in System.Enum.GetValues(typeof(BattleTipEnum)))
        {
            tipList.Add(new BattleTipItemVo(battleTipEnum));
        }
        tipGrid.flushData();
    }
}
