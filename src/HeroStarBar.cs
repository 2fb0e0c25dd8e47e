/*
 * Star row that copies a given list of HeroStarItemVo into its own list bound to starGrid and
 * flushes the grid to show one HeroStarItem per entry. Showing and hiding only toggle the object.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class HeroStarBar : MonoBehaviour {

    public DataGroup starGrid;
    /// <summary>
    /// Private backing list bound to the grid; redraw refills it in place instead of replacing it,
    /// so the grid binding stays valid.
    /// </summary>
    private List<HeroStarItemVo> list = new List<HeroStarItemVo>();
    private bool isInit = false;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "starGrid"}, "");
        starGrid.init(list, typeof(HeroStarItem));

    }
    void Awake()
    {
        init();
    }

    public void show()
    {
        this.gameObject.SetActive(true);
        // init is guarded, so calling it after Awake does nothing more.
        init();
    }

    public void redraw(List<HeroStarItemVo> list2)
    {
        list.Clear();
        for (int i = 0; i < list2.Count; i++)
        {
            list.Add(list2[i]);
        }
        starGrid.flushData();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
