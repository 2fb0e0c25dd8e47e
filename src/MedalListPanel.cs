/*
 * Shows the medals from Model.medalVo.getMedalInfoVos for the selected slot's Type, or all medals
 * when no valid slot is selected, sorted by Lv and then SubType, both descending. redraw rebuilds
 * medalInfoVos, wraps each entry into medalList, which is the list bound to medalGrid, and resets
 * the scroll view. Around the adorn animation, showEffectAdorn and afterEffectAdorn edit the
 * current list in place without resorting it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalListPanel : MonoBehaviour
{
    public GameObject btnGet;

    public DataGroup medalGrid;

    public UIScrollView medalItems;

    /// <summary>
    /// Refilled in place: it is the list passed to medalGrid.init, and flushData is then called
    /// without an argument.
    /// </summary>
    public List<MedalInfoItemVo> medalList = new List<MedalInfoItemVo>();

    private List<MedalInfoVo> medalInfoVos;

    private bool isInit = false;

    private void init()
    {
        // The flag lets both Awake and show call init; show can activate the object and so trigger
        // Awake, and that second call returns at once.
        if (isInit) return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{ "medalGrid" }, "medalItems");
        Utils.setUiItemWithSameName(this, new string[]{ "btnGet", "medalItems" }, string.Empty);

        medalGrid.init(medalList, typeof(MedalInfoItem));

        UIEventListener.Get(btnGet).onClick = onClickGet;
    }

    private void onClickGet(GameObject go)
    {
        View.medalView.selectTab(MedalTabEnum.draw);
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

    public void showEffectAdorn()
    {
        int selectedAdornID = Model.medalVo.selectedAdornID;
        MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[selectedAdornID];
        // The first entry not already in medalInfoVos is appended at the end without resorting.
        // The check compares references, because MedalInfoVo does not override Equals.
        List<MedalInfoVo> newMedalInfoVos = Model.medalVo.getMedalInfoVos(medalAdornBaseVo.Type);
        for (int i = 0; i < newMedalInfoVos.Count; i++)
        {
            if (!medalInfoVos.Contains(newMedalInfoVos[i]))
            {
                medalInfoVos.Add(newMedalInfoVos[i]);
                break;
            }
        }
        redrawMedalInfoGrid();
    }

    public void afterEffectAdorn()
    {
        MedalInfoVo oldMedalInfoVo = null;
        // Only the first entry whose count has dropped to 0 is removed; all other entries keep
        // their current order.
        for (int i = 0; i < medalInfoVos.Count; i++)
        {
            if (medalInfoVos[i].count == 0)
            {
                oldMedalInfoVo = medalInfoVos[i];
                break;
            }
        }

        if (oldMedalInfoVo != null)
        {
            medalInfoVos.Remove(oldMedalInfoVo);
        }
        redrawMedalInfoGrid();
    }

    private bool hasMedal(int medalID)
    {
        for (int i = 0; i < medalInfoVos.Count; i++)
        {
            MedalInfoVo medalInfoVo = medalInfoVos[i];
            if (medalInfoVo.id == medalID)
            {
                return true;
            }
        }
        return false;
    }

    //----------------Function----------------

    public void redraw()
    {
        redrawMedalInfoVo();
        redrawMedalInfoGrid();
        resetMedalInfoGrid();
    }

    private void redrawMedalInfoVo()
    {
        int selectedAdornID = Model.medalVo.selectedAdornID;
        MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap.ContainsKey(selectedAdornID) ? BaseData.MedalAdornBaseMap[selectedAdornID] : null;
        // When no slot is selected, this is the model's own list, so the Sort below reorders
        // Model.medalVo.medalInfoVos itself.
        medalInfoVos = medalAdornBaseVo == null ? Model.medalVo.medalInfoVos : Model.medalVo.getMedalInfoVos(medalAdornBaseVo.Type);
        // Lv 3 sorts before Lv 1, and with equal Lv a SubType of 2 sorts before 1. Equal pairs
        // return 0, and List.Sort is unstable, so their relative order may change.
        medalInfoVos.Sort((MedalInfoVo a, MedalInfoVo b) =>
        {
            int v1 = a.medalBaseVo.Lv;
            int v2 = b.medalBaseVo.Lv;
            if (v1 != v2)
            {
                return v2.CompareTo(v1);
            }

            int v3 = a.medalBaseVo.SubType;
            int v4 = b.medalBaseVo.SubType;
            if (v3 != v4)
            {
                return v4.CompareTo(v3);
            }

            return 0;
        });
    }

    private void redrawMedalInfoGrid()
    {
        medalList.Clear();
        for (int i = 0; i < medalInfoVos.Count; i++)
        {
            medalList.Add(new MedalInfoItemVo(medalInfoVos[i]));
        }
        medalGrid.flushData();
    }

    private void resetMedalInfoGrid()
    {
        medalItems.ResetPosition();
    }
}
