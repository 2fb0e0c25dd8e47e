/*
 * Multi-select hero picker for the default bubble. show() clears the selection and builds one tile
 * per entry of getHeroList(0), owned skins first. A tile click toggles its hero in selectHeroList
 * and rebuilds the grid. Confirm sends BattleBubbleEquipRqst with the default type-2 bubble and
 * the selected heroes, then closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class UserDefeatEffectHadEquipHeadPanel : MonoBehaviour
{
    public UnityEngine.GameObject btnSure;
    public UnityEngine.GameObject btnClose;

    public DataGroup headGrid;
    public UIScrollView headItems;

    private bool isInit;
    /// <summary>
    /// True only while show() runs, so the scroll view resets when opening but keeps its position
    /// on each toggle.
    /// </summary>
    private bool bFirstUpdate;

    public List<UserDefeatEffectHadEquipHeadItemVo> headList = new List<UserDefeatEffectHadEquipHeadItemVo>();
    public List<int> selectHeroList = new List<int>();

    private void init()
    {
        if(this.isInit)
        {
            return;
        }
        this.isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "headGrid" }, "headItems");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "btnSure", "btnClose", "headItems" }, string.Empty);

        this.headGrid.init(this.headList, typeof(UserDefeatEffectHadEquipHeadItem));

        UIEventListener.Get(this.btnSure).onClick = go => 
        {
            if (selectHeroList.Count == 0)
            {
                Proxy.textTipProxy.addText("请选择英雄!");
                return;
            }
            // With no default type-2 bubble nothing is sent, but the panel still closes.
            if (Proxy.userProxy.getDefaultShowToolBaseVo(2) != null)
            {
                (new BattleBubbleEquipRqst(Proxy.userProxy.getDefaultShowToolBaseVo(2).BubbleId, selectHeroList)).send();
            }
            this.hide();
        };
        UIEventListener.Get(this.btnClose).onClick = go => 
        {
            this.hide();
        };
    }


    public void show()
    {
        this.bFirstUpdate = true;
        this.init();
        this.gameObject.SetActive(true);
        this.selectHeroList.Clear();
        this.redrawHeadGrid();
        this.bFirstUpdate = false;
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Toggle: removes the first match if present, otherwise appends, so each hero appears at most
    /// once.
    /// </summary>
    public void selectHead(int head)
    {
        bool bFlag = false;
        for(int i = 0; i < selectHeroList.Count; ++i)
        {
            if(selectHeroList[i] == head)
            {
                bFlag = true;
                selectHeroList.RemoveAt(i);
                break;
            }
        }

        if(!bFlag)
        {
            selectHeroList.Add(head);
        }

        this.redrawHeadGrid();
    }

    private void redrawHeadGrid()
    {
        this.headList.Clear();

        List<int> tmpHeroList = Proxy.heroProxy.getHeroList(0);
        // Negated comparison sorts owned skins before unowned ones; List.Sort is not stable, so
        // order within each group is not kept.
        tmpHeroList.Sort((x, y) => -Model.userVo.isSkinExist(x).CompareTo(Model.userVo.isSkinExist(y)));
        for (int i = 0; i < tmpHeroList.Count; ++i)
        {
            UserDefeatEffectHadEquipHeadItemVo userDefeatEffectHadEquipHeadItemVo = new UserDefeatEffectHadEquipHeadItemVo(tmpHeroList[i]);
            if(selectHeroList.Contains(userDefeatEffectHadEquipHeadItemVo.heroId))
            {
                // The selected mark is restored from selectHeroList because every rebuild creates
                // fresh view models.
                userDefeatEffectHadEquipHeadItemVo.selected = true;
            }
            this.headList.Add(userDefeatEffectHadEquipHeadItemVo);
        }
        this.headGrid.flushData();
        if(this.bFirstUpdate)
        {
            this.headItems.ResetPosition();
        }
    }
}
