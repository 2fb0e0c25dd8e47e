/*
 * Hero picker popup: each show rebuilds the bound hero list from the hero proxy's list for
 * argument 0, sorted by the hero proxy first when the medal mode is adorn, and wraps each skin id
 * in a MedalHeroItemVo.
 */
using UnityEngine;
using System.Collections.Generic;
///勋章页英雄列表界面
public class MedalHeroPanel : MonoBehaviour
{
    public GameObject btnClose;
    public DataGroup heroGrid;
    private bool isInit = false;
    public List<MedalHeroItemVo> heroList = new List<MedalHeroItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
        heroGrid.init(heroList, typeof(MedalHeroItem));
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

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawHeroGrid();
    }

    private void redrawHeroGrid()
    {
        heroList.Clear();
        List<int> skinIDList = Proxy.heroProxy.getHeroList(0);
        if (Proxy.medalProxy.medalHeroEnum == MedalHeroEnum.adorn)
        {
            Proxy.heroProxy.returnSkinListSort(skinIDList);
        }
        for (int i = 0; i < skinIDList.Count; i++)
        {
            // The lock flag is computed per entry from the mode at this moment, so the panel must
            // be redrawn after the mode changes.
            heroList.Add(new MedalHeroItemVo(skinIDList[i]));
        }
        heroGrid.flushData();
    }
}
