/*
 * Detail panel for the selected medal page, switched by MedalDetailPanelState between a whole-page
 * summary (all or showSkill) and one adorned medal. show stores the state, switches the UIState
 * component to the state's name and redraws. redrawInfo then fills either the total adorn level
 * and two skill buttons or the single medal's icon and name, and redrawAttrGrid lists positive
 * attributes from the page totals or from that medal. The unload buttons send removal requests for
 * the selected page, and the list button swaps this panel for the medal list panel.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

///勋章详情界面
public class MedalDetailPanel : MonoBehaviour
{
    /// <summary>
    /// Read by both redraw helpers to choose between the page summary and the single medal.
    /// </summary>
    private MedalDetailPanelState currentState;
    private UIState uiState;
    public UILabel labName;
    public UILabel labLevel;
    public GameObject btnUnload;
    public GameObject btnAllUnload;
    public GameObject btnMedalList;
    public DataGroup attrGrid;
    public DataGroup skillBtnGrid;
    public BaseMedalItem baseMedalItem;
    private bool isInit = false;

    public List<MedalSkillBtnItemVo> skillBtnList = new List<MedalSkillBtnItemVo>();
    public List<MedalAttrItemVo> attrList = new List<MedalAttrItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // UIState must be on this same object, because show uses it to switch layouts.
        uiState = GetComponent<UIState>();
        Utils.addUIItemComponent(this, new string[] { "baseMedalItem" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnAllUnload", "btnMedalList", "btnUnload" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labName" }, "baseMedalItem/name");
        Utils.setUiItemWithSameName(this, new string[] { "attrGrid" }, "attr");
        Utils.setUiItemWithSameName(this, new string[] { "skillBtnGrid", "labLevel" }, "all");
        attrGrid.init(attrList, typeof(MedalAttrItem));
        skillBtnGrid.init(skillBtnList, typeof(MedalSkillBtnItem));
        UIEventListener.Get(btnAllUnload).onClick = onClickAllUnload;
        UIEventListener.Get(btnMedalList).onClick = onClickMedalList;
        UIEventListener.Get(btnUnload).onClick = onClickUnload;
    }

    private void onClickAllUnload(GameObject go)
    {
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        // Without a selected page nothing is sent and the player sees a text tip instead.
        if (medalPageVo == null)
        {
            Proxy.textTipProxy.addText("勋章页未开启");
            return;
        }
        new MedalAllDownRqst(medalPageVo.index).send();
    }

    private void onClickMedalList(GameObject go)
    {
        hide();
        View.medalView.medalAdornPanel.medalListPanel.show();
    }

    private void onClickUnload(GameObject go)
    {
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        if (medalPageVo == null)
        {
            Proxy.textTipProxy.addText("勋章页未开启");
            return;
        }
        // Removes the medal in the selected adorn slot of the selected page.
        new MedalDownRqst(Model.medalVo.selectedAdornID, medalPageVo.index).send();
    }

    void Awake()
    {
        init();
    }

    public void show(MedalDetailPanelState state = MedalDetailPanelState.all)
    {
        init();
        this.gameObject.SetActive(true);
        currentState = state;
        // The enum's name is used as the state key, so the UIState states must be named after the
        // enum members.
        uiState.ChangeToState(currentState.ToString());
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawInfo();
        redrawAttrGrid();
    }

    private void redrawInfo()
    {
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        // showSkill shares the summary layout with all; any other state shows a single medal.
        if (currentState == MedalDetailPanelState.all || currentState == MedalDetailPanelState.showSkill)
        {
            if (medalPageVo != null)
            {
                labLevel.text = medalPageVo.getAllAdornLevel().ToString();
            }
            else
            {
                // With no page the level shows "0", but the skill buttons are still rebuilt, with
                // a null page.
                labLevel.text = "0";
            }
            redrawSkillBtnGrid();
        }
        else
        {
            MedalBaseVo medalBaseVo = null;
            if (medalPageVo != null)
            {
                medalBaseVo = medalPageVo.getAdornMedal(Model.medalVo.selectedAdornID);
            }
            // The item is updated even when no medal is found, so it receives a data object built
            // from null; the name label then keeps its previous text.
            baseMedalItem.updateData(new BaseMedalItemVo(medalBaseVo));
            if (medalBaseVo != null)
            {
                labName.text = medalBaseVo.Name;
            }
        }
    }

    private void redrawAttrGrid()
    {
        attrList.Clear();
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        if (medalPageVo != null)
        {
            if (currentState == MedalDetailPanelState.all || currentState == MedalDetailPanelState.showSkill)
            {
                // The array is indexed by attribute id, so index 0 is skipped and ids 1 to 11 are
                // read.
                float[] attrs = medalPageVo.getAllAdornAttrs();
                for (int i = 1; i <= 11; i++)
                {
                    float value = attrs[i];
                    if (value <= 0)
                    {
                        continue;
                    }
                    attrList.Add(new MedalAttrItemVo(i, value));
                }
            }
            else
            {
                MedalBaseVo medalBaseVo = medalPageVo.getAdornMedal(Model.medalVo.selectedAdornID);
                for (int i = 1; i <= 11; i++)
                {
                    float value = Proxy.medalProxy.getMedalAttrValue(medalBaseVo, i);
                    if (value <= 0)
                    {
                        continue;
                    }
                    attrList.Add(new MedalAttrItemVo(i, value));
                }
            }
        }
        // flushData runs even with no page, which leaves the grid empty.
        attrGrid.flushData();
    }

    public void redrawSkillBtnGrid()
    {
        skillBtnList.Clear();
        // Always two skill slots, 1 and 2; the page passed in may be null.
        skillBtnList.Add(new MedalSkillBtnItemVo(Model.medalVo.selectedPage, 1));
        skillBtnList.Add(new MedalSkillBtnItemVo(Model.medalVo.selectedPage, 2));
        skillBtnGrid.flushData();
    }
}
