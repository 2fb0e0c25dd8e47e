/*
 * Popup listing medal pages that can be bound to the adorn hero. show stores the given page
 * indices and rebuilds pageList, the list bound to pageGrid at init, with one
 * MedalPageSelectItemVo per index in the given order. The close button and a click on any item
 * both hide it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalPageSelectPanel : MonoBehaviour
{
    public GameObject btnClose;

    public DataGroup pageGrid;

    private bool isInit = false;

    private List<int> medalPageList;

    public List<MedalPageSelectItemVo> pageList = new List<MedalPageSelectItemVo>();

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{ "pageGrid" }, "pageItems");
        Utils.setUiItemWithSameName(this, new string[]{ "btnClose" }, string.Empty);

        pageGrid.init(pageList, typeof(MedalPageSelectItem));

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

    public void show(List<int> medalPageList)
    {
        init();

        gameObject.SetActive(true);
        this.medalPageList = medalPageList;
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawPageGrid();
    }

    /// <summary>
    /// show must have set medalPageList first; while it is still null, the foreach throws a
    /// NullReferenceException.
    /// </summary>
    private void redrawPageGrid()
    {
        pageList.Clear();
        foreach (int index in medalPageList)
        {
            pageList.Add(new MedalPageSelectItemVo(index));
        }

        pageGrid.flushData();
    }
}
