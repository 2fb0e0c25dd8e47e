/*
 * Pages the army member list five at a time through a SwitchComponent. startInt is the one-based
 * page number. Next and previous move it within range and redraw, which rebuilds menberItems for
 * that page, flushes the grid and updates the page label. The exit button sends an army exit
 * request.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

public class MenberPanel : MonoBehaviour
{
    public DataGroup menberGrid;
    public GameObject exitBtn;
    public List<MenberItemVo> menberItems = new List<MenberItemVo>();
    private bool isInit;
    public SwitchComponent switchComponent;
    /// <summary>
    /// Starts at page 1 and keeps its value when the panel is hidden and shown again.
    /// </summary>
    private int startInt = 1;
    private int max;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] {
            "switchComponent"
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {
            "exitBtn"
        }, "bottomTitle");
        Utils.setUiItemWithSameName(this, new string[] {
            "menberGrid"
        }, string.Empty);
        menberGrid.init(menberItems, typeof(MenberItem));

        UIEventListener.Get(exitBtn).onClick = onExit;

        switchComponent.NextChange = nextChange;
        switchComponent.PreviewChange = previewChange;
    }

    void nextChange()
    {
        // Page count is (count - 1) / 5 + 1 in integer division, so 12 members give 3 pages.
        if (startInt >= (Model.armyVo.menberInfos.Count - 1) / 5 + 1)
        {
            return;
        }

        startInt++;
        redraw();
    }

    void previewChange()
    {
        if (startInt <= 1)
        {
            return;
        }

        startInt--;
        redraw();
    }

    void onExit(GameObject go)
    {
        new BaseRqst(MSG.ArmyExit).send();
    }

    void Awake()
    {
        init();
    }

    public virtual void show()
    {
        this.gameObject.SetActive(true);
        redraw();
    }

    public virtual void hide()
    {
        this.gameObject.SetActive(false);
    }


    void redraw()
    {
        redrawArmyMenberList();
        redrawInt();
    }

    void redrawInt()
    {
        switchComponent.setNumberLabel(startInt.ToString());
    }

    void redrawArmyMenberList()
    {
        menberItems.Clear();

        // The end index is clamped to the member count, so page 3 of 12 members reads indices 10
        // and 11.
        if (startInt * 5 > Model.armyVo.menberInfos.Count)
        {
            max = Model.armyVo.menberInfos.Count;
        }
        else
        {
            max = startInt * 5;
        }

        for (int i = (startInt - 1) * 5; i < max; i++)
        {
            menberItems.Add(new MenberItemVo(Model.armyVo.menberInfos [i]));
        }

        menberGrid.flushData();
    }
}
