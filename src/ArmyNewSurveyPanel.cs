/*
 * Builds the army overview page: a grid of shortcut buttons built from tabBtnNameList, four
 * label/value rows read from Model.armyVo, a sign-in button and an embedded ArmyGxPanel. show()
 * runs init(), which binds the grids to tabBtnList and titleList once, then shows the child panel
 * and calls redraw(). redraw refills both lists in place and sets whether the sign-in button is
 * visible. There is no Awake here, so nothing is bound until show() is first called.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArmyNewSurveyPanel : MonoBehaviour 
{
    public DataGroup titleGrid;
    public DataGroup btnGrid;
    public GameObject btnSign;

    public List<ArmyNewSurveyBtnItemVo> tabBtnList;
    public List<ArmyNewSurveyTitleItemVo> titleList;
    /// <summary>
    /// Maps each shortcut to the sprite name shown on its button; redrawBtnGrid makes one button
    /// per entry.
    /// </summary>
    private Dictionary<ArmyNewSurveyEnum, string> tabBtnNameList;
    public ArmyGxPanel armyGxPanel;

    private bool isInit = false;

    public ArmyNewSurveyPanel()
    {
        tabBtnList = new List<ArmyNewSurveyBtnItemVo>();
        titleList = new List<ArmyNewSurveyTitleItemVo>();
        tabBtnNameList = new Dictionary<ArmyNewSurveyEnum, string>()
        {
            {ArmyNewSurveyEnum.armyLuckbag,"luckbagIcon"},
            {ArmyNewSurveyEnum.armySituation,"armySituation"},
            {ArmyNewSurveyEnum.armyWarehouse,"warehouseIcon"},
            {ArmyNewSurveyEnum.armyRank,"armyRank"}
        };
    }

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this,new string[]{"btnGrid","titleGrid", "btnSign"});

        Utils.addUIItemComponent(this, new string[] { "armyGxPanel"});

        btnGrid.init(tabBtnList, typeof(ArmyNewSurveyBtnItem));

        titleGrid.init(titleList,typeof(ArmyNewSurveyTitleItem));

        UIEventListener.Get(btnSign).onClick = onClick;
    }

    private void onClick(GameObject go)
    {
        new BaseRqst(protocol.MSG.ArmySignIn).send();
        Proxy.textTipProxy.addText ("签到成功");
        // The sign-in time is recorded locally right after the request is sent, without waiting
        // for a reply.
        Model.armyVo.lastSignInUnix = Proxy.timeProxy.getTimestampNow();
        btnSign.SetActive(false);
    }

    public void hide()
    {
        // hide() can run before show() has called init(), when armyGxPanel may not be set yet.
        if (armyGxPanel != null)
        {
            armyGxPanel.hide();
        }
        gameObject.SetActive(false);
    }

    public void show()
    {
        init ();
        gameObject.SetActive(true);
        armyGxPanel.show();
        redraw();
    }

    public void redraw()
    {
        redrawBtnGrid();
        redrawTitleGrid();
        // The button is visible exactly when isSignToday() returns true.
        btnSign.SetActive(Model.armyVo.isSignToday());
    }

    private void redrawTitleGrid()
    {
        titleList.Clear();
        titleList.Add(new ArmyNewSurveyTitleItemVo("总贡献:",Model.armyVo.surveyAllDevoteValue.ToString()));
        titleList.Add(new ArmyNewSurveyTitleItemVo("本周贡献:",Model.armyVo.armyWeekDevoteValue.ToString()));
        titleList.Add(new ArmyNewSurveyTitleItemVo("本周排名:",Model.armyVo.surveyArmyRank.ToString()));
        titleList.Add(new ArmyNewSurveyTitleItemVo("军队ID:",Model.armyVo.armyId.ToString()));
        titleGrid.flushData();
    }

    private void redrawBtnGrid()
    {
        tabBtnList.Clear();
        foreach(ArmyNewSurveyEnum armyNewSurveyEnum in tabBtnNameList.Keys)
        {
            string labName=tabBtnNameList[armyNewSurveyEnum];
            tabBtnList.Add(new ArmyNewSurveyBtnItemVo(labName,armyNewSurveyEnum));
        }
        btnGrid.flushData();
    }

}
