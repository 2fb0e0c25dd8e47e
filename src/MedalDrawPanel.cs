/*
 * Draw page. Its grid of draw options is built once during init, as two rows holding table ids 1,
 * 2 and 3, 4, and show hides the reward popup before displaying the page.
 */
using UnityEngine;
using System.Collections.Generic;

///勋章页抽奖界面
public class MedalDrawPanel : MonoBehaviour
{
    public MedalDrawRewardPanel medalDrawRewardPanel;
    public DataGroup drawGrid;
    private bool isInit = false;
    public List<MedalDrawItemVo> drawList = new List<MedalDrawItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // The reward popup is bound here so show can hide it.
        Utils.addUIItemComponent(this, new string[] { "medalDrawRewardPanel" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "drawGrid" }, string.Empty);
        drawGrid.init(drawList, typeof(MedalDrawItem));
        initDrawGrid();
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        medalDrawRewardPanel.hide();
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {

    }

    private void initDrawGrid()
    {
        drawList.Clear();
        // The rows are fixed, and each id must exist in MedalGetBaseMap, since every detail object
        // indexes it.
        drawList.Add(new MedalDrawItemVo(new List<int>() { 1, 2 }));
        drawList.Add(new MedalDrawItemVo(new List<int>() { 3, 4 }));
        drawGrid.flushData();
    }
}
