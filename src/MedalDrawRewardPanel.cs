/*
 * Popup listing medals just obtained: show keeps the given CommonItem list, and redraw turns each
 * entry into a BaseMedalItemVo for a grid of BaseMedalItem cells, while the confirm button only
 * hides it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
///勋章抽取奖励界面
public class MedalDrawRewardPanel : MonoBehaviour
{
    public GameObject btnSure;
    public DataGroup medalGrid;
    private bool isInit = false;
    public List<BaseMedalItemVo> medalList = new List<BaseMedalItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "medalGrid" , "btnSure" }, string.Empty);
        medalGrid.init(medalList, typeof(BaseMedalItem));
        UIEventListener.Get(btnSure).onClick = onClickSure;
    }

    private void onClickSure(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    private List<CommonItem> addList;

    public void show(List<CommonItem> addList)
    {
        init();
        this.gameObject.SetActive(true);
        // The list is kept so redraw can rebuild from it; show must run before any redraw.
        this.addList = addList;
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawMedalGrid();
    }

    private void redrawMedalGrid()
    {
        // The bound list is cleared and refilled in place, so the grid sees the new entries on
        // flushData.
        medalList.Clear();
        foreach (CommonItem item in addList)
        {
            medalList.Add(new BaseMedalItemVo(item));
        }
        medalGrid.flushData();
    }
}
