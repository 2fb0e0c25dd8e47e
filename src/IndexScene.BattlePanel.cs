/*
 * Panel that lists the battle modes in a scrolling switcher. Each time the panel is shown, it
 * requests battle type info from the server and rebuilds every tile view-model. Because each
 * view-model computes its lock state when it is constructed, the locks reflect the moment the
 * panel opened.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class IndexSceneBattlePanel : MonoBehaviour
{
    public GameObject btnClose;
    public DataGroup battleGrid;

    public GameObject btnRight;
    public GameObject btnLeft;
    public ScrollSwitch battleItems;

    private bool isInit;

    public List<IndexSceneBattleItemVo> battleList = new List<IndexSceneBattleItemVo>();

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "battleGrid" }, "battleItems");

        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "battleItems" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnLeft", "btnRight" }, "btn");

        // The grid keeps a reference to battleList. redrawBattleGrid changes this same list and
        // then calls flushData with no arguments, so the list must be mutated in place and never
        // replaced.
        battleGrid.init(battleList, typeof(IndexSceneBattleItem));

        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnLeft).onClick = onClickLeft;
        UIEventListener.Get(btnRight).onClick = onClickRight;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    /// <summary>
    /// The left button calls switchAdd and the right button calls switchMin.
    /// </summary>
    private void onClickLeft(GameObject go)
    {
        battleItems.switchAdd();
    }

    private void onClickRight(GameObject go)
    {
        battleItems.switchMin();
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        // The request is only sent here. Its response arrives later and reaches the hero challenge
        // tile through the BattleTypeInfo event, not through this redraw.
        new BaseRqst(MSG.BattleTypeInfo).send();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawBattleGrid();
    }

    private void redrawBattleGrid()
    {
        // The order of the adds is the display order. The parameterless view-model in seventh
        // place is the room-entry tile.
        battleList.Clear();
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.ONE_VS_ONE));
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.ESCAPE));
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.PROTECT));
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.HERO_CHALLENGE));
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.SPECIAL_TASK));
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.CLONE));
        battleList.Add(new IndexSceneBattleItemVo());
        battleList.Add(new IndexSceneBattleItemVo(BATTLE_TYPE.ALL));
        battleGrid.flushData();
        // Bounds are recalculated after the flush so the scroll range matches the new number of
        // tiles.
        battleItems.updateBounds();
    }
}
