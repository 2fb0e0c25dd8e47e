/**
 * 战前准备界面英雄选择面板
 */

using System.Collections.Generic;
using UnityEngine;

public class BattlePrepareHeroPanel : MonoBehaviour
{
    /**英雄选择列表*/
    public DataGroup heroGrid;    /**战前准备界面英雄选择面板条目数据列表*/
    public List<BattlePrepareHeroItemVo> heroList = new List<BattlePrepareHeroItemVo>();    /**是否初始化标志*/
    private bool isInit = false;    /**初始化*/
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        // heroGrid is bound to this list object, so redrawHeroGrid refills it in place.
        heroGrid.init(heroList, typeof(BattlePrepareHeroItem));
    }
    /// <summary>
    /// Awake and show both call init; the isInit guard makes the second call a no-op.
    /// </summary>
    void Awake()
    {
        init();
    }    /**显示*/
    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }    /**隐藏*/
    public void hide()
    {
        gameObject.SetActive(false);
    }    /**刷新*/
    public void redraw()
    {
        redrawHeroGrid();
    }    /**刷新英雄列表*/
    void redrawHeroGrid()
    {
        heroList.Clear();
        List<int> totalskinIdList = Proxy.heroProxy.getHeroList(0);
        List<int> removeSkinIdList = new List<int>();
        // Walks the skin ids, keeping a skin only when its hero has IsBuy 0 and a non-zero Silver
        // value. Every other skin id is collected for removal.
        for (int i = totalskinIdList.Count - 1; i >= 0; i--)
        {
            var skin = BaseData.SkinIdBaseMap[totalskinIdList[i]];
            var @base = BaseData.HeroBaseMap[skin.HeroId];
            if (@base.IsBuy == 0 && @base.Silver != 0)
            {
                continue;
            }
            removeSkinIdList.Add(totalskinIdList[i]);
        }
        // Removal happens after the scan. List.Remove deletes the first matching value, so an id
        // appearing twice is removed twice only because it was also collected twice.
        for (int i = 0; i < removeSkinIdList.Count; i++)
        {
            totalskinIdList.Remove(removeSkinIdList[i]);
        }
        // The loop below builds items in whatever order totalskinIdList has after this call.
        Proxy.heroProxy.returnSkinListSort(totalskinIdList);

        foreach (int skinId in totalskinIdList)
        {
            heroList.Add(new BattlePrepareHeroItemVo(skinId));
        }
        heroGrid.flushData();
    }
}
