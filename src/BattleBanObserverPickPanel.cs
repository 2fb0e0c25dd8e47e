/*
 * Lists observer cards for every position in the current pick step. Each card is looked up by the
 * step's team id and tagged PICK_, so only pick switches for that user update it.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class BattleBanObserverPickPanel : MonoBehaviour
{
    public List<BattleBanObserverItemVo> observerList = new List<BattleBanObserverItemVo>();
    public DataGroup observerGrid;

    private bool isInit = false;

    private void init()
    {
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "observerGrid" });

        // The grid holds observerList itself, so redraws refill this same list and call flushData
        // instead of assigning a new list.
        observerGrid.init(observerList, typeof(BattleBanObserverItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawObserverGrid();
    }

    private void redrawObserverGrid()
    {
        // Cleared first so that cards from an earlier step, which may have more positions, do not
        // remain.
        observerList.Clear();
        CommonBanPickStep commonBanPickStep = Proxy.battleBanProxy.commonBanPickStep;
        for (int i = 0; i < commonBanPickStep.posList.Count; i++)
        {
            int pos = commonBanPickStep.posList[i];
            BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(commonBanPickStep.tId, pos);
            observerList.Add(new BattleBanObserverItemVo(battleUserVo, BAN_PICK_SWITCH_TYPE.PICK_));
        }

        observerGrid.flushData();
    }
}
