/*
 * Draws the army member tab as a scrolling grid of `MenberItem` rows built from
 * `Model.armyVo.menberInfos`, plus an exit button. `show` activates the panel and rebuilds the
 * rows with the scroll reset to the top. `refreshArmyMenberList` rebuilds them without moving the
 * scroll. `init` runs once from `Awake` and binds the grid to the shared `menberItems` list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmyNewMenberPanel : MonoBehaviour
{
    public DataGroup menberGrid;
    public UIScrollView menberScroll;
    public GameObject exitBtn;
    private bool isInit;
    public List<MenberItemVo> menberItems = new List<MenberItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // The exit button is found under "bottomTitle" and the grid under "menberScroll".
        Utils.setUiItemWithSameName(this, new string[]{"exitBtn"}, "bottomTitle");
        Utils.setUiItemWithSameName(this, new string[]{"menberGrid"}, "menberScroll");
        Utils.setUiItemWithSameName(this, new string[]{"menberScroll"}, string.Empty);
        menberGrid.init(menberItems,typeof(MenberItem));
        UIEventListener.Get(exitBtn).onClick = onExit;
    }

    /// <summary>
    /// Only sends the exit request; nothing here closes the panel.
    /// </summary>
    private void onExit(GameObject go)
    {
        new BaseRqst(protocol.MSG.ArmyExit).send();
    }

    void Awake()
    {
        init();
    }

    public virtual void show()
    {
        gameObject.SetActive(true);
        redraw();
    }

    public virtual void hide()
    {
        gameObject.SetActive(false);
    }

    void  redraw()
    {
        redrawArmyMenberList();
    }

    private void redrawArmyMenberList()
    {
        menberItems.Clear();
        for (int i = 0; i < Model.armyVo.menberInfos.Count; i++)
        {
            menberItems.Add(new MenberItemVo(Model.armyVo.menberInfos[i]));
        }
        menberGrid.flushData();
        menberScroll.ResetPosition();
    }

    /// <summary>
    /// Same rebuild as `redrawArmyMenberList` but keeps the scroll position.
    /// </summary>
    public void refreshArmyMenberList()
    {
        menberItems.Clear();
        for (int i = 0; i < Model.armyVo.menberInfos.Count; i++)
        {
            menberItems.Add(new MenberItemVo(Model.armyVo.menberInfos[i]));
        }
        menberGrid.flushData();
    }
}
