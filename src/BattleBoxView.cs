/*
 * Screen for the battle box feature. It binds its widgets once in Awake and rebuilds its two
 * view-object lists from BattleBoxProxy whenever it is shown or the proxy asks for a repaint. The
 * lists are cleared and refilled rather than replaced, because each grid was handed its list
 * object in init. The probability button passes the proxy's rate lines to the shared description
 * popup.
 */
using System;
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class BattleBoxView : ModuleBaseView
{
    public GameObject btnBattle;
    public GameObject btnBack;
    public UILabel numText;
    public UILabel descText;
    public UIScrollView battleBoxTreasureItems;
    public UIScrollView battleBoxItems;
    public DataGroup battleBoxTreasureItemGrid;
    public DataGroup battleBoxItemGrid;

    public List<BattleBoxTreasureItemVo> battleBoxTreasureList = new List<BattleBoxTreasureItemVo>();
    public List<BattleBoxItemVo> battleBoxItemList = new List<BattleBoxItemVo>();

    private bool isInit;

    public BattleBoxView()
    {
    }

    void init()
    {
        if (isInit)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnBack", "numText", "descText", "btnBattle", "battleBoxTreasureItems", "battleBoxItems" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "battleBoxTreasureItemGrid" }, "battleBoxTreasureItems");
        Utils.setUiItemWithSameName(this, new string[] { "battleBoxItemGrid" }, "battleBoxItems");

        // Each grid is handed its list object here. The redraw methods refill these same objects
        // before calling flushData.
        battleBoxTreasureItemGrid.init(battleBoxTreasureList, typeof(BattleBoxTreasureItem));
        battleBoxItemGrid.init(battleBoxItemList, typeof(BattleBoxItem));
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnBattle).onClick = onClickBattle;

        GameObject goProbability = Utils.FindChild(transform, "Btn_probability").gameObject;
        UIEventListener.Get(goProbability).onClick = (go) => 
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.battleBoxProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
    }

    /// <summary>
    /// Only closes the screen, the same as the back button.
    /// </summary>
    void onClickBattle(GameObject go)
    {

        Proxy.battleBoxProxy.hide();
    }

    void onClickBack(GameObject go)
    {
        Proxy.battleBoxProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        // Every show repaints from the proxy's current state.
        redraw();
    }

    public void redraw()
    {
        redrawTheText();
        redrawTheBoxList();
        redrawTheTreasureList();
    }

    void redrawTheTreasureList()
    {
        battleBoxTreasureList.Clear();
        for (int i = 0; i < Proxy.battleBoxProxy.commonBoxSlotInfoList.Count; i ++)
        {
            battleBoxTreasureList.Add(new BattleBoxTreasureItemVo(Proxy.battleBoxProxy.commonBoxSlotInfoList[i]));
        }
        battleBoxTreasureItemGrid.flushData();
        battleBoxTreasureItems.ResetPosition();
    }

    /// <summary>
    /// Called after place and delete replies. Unlike redraw it keeps the box list's scroll
    /// position, though redrawTheTreasureList still resets the slot list's position.
    /// </summary>
    public void refreshTheBoxList()
    {
        battleBoxItemList.Clear();
        for (int i = 0; i < Proxy.battleBoxProxy.commonBoxInfoList.Count; i ++)
        {
            battleBoxItemList.Add(new BattleBoxItemVo(Proxy.battleBoxProxy.commonBoxInfoList[i]));
        }
        battleBoxItemGrid.flushData();
        redrawTheTreasureList();
        redrawTheText();
    }

    void redrawTheBoxList()
    {
        battleBoxItemList.Clear();
        for (int i = 0; i < Proxy.battleBoxProxy.commonBoxInfoList.Count; i ++)
        {
            battleBoxItemList.Add(new BattleBoxItemVo(Proxy.battleBoxProxy.commonBoxInfoList[i]));
        }
        battleBoxItemGrid.flushData();
        battleBoxItems.ResetPosition();
    }

    void redrawTheText()
    {
        // battleTimes is shown against 3, and the [ff0000] and [-] colour tags wrap the count.
        descText.text = string.Format("与好友再战斗[ff0000]{0}/3[-]场", Proxy.battleBoxProxy.battleTimes);
        // The unplaced box count is shown against 5.
        numText.text = string.Format("{0}/5", Proxy.battleBoxProxy.commonBoxInfoList.Count);
    }
}
