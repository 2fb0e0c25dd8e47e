/*
 * Shows the passport task list together with the player's passport level, experience bar and
 * weekly experience counter. show sends a task list request and then redraws at once from cached
 * data. redraw rebuilds the task rows and refreshes the level and weekly figures.
 */
using System.Collections.Generic;
using UnityEngine;

public class PassportTaskPanel : MonoBehaviour
{
    public UILabel labExp;
    public UILabel labLimit;
    public UILabel labLevel;
    public TweenLoopFill exp;
    public GameObject taskItems;
    public DataGroup taskGrid;
    private bool isInit;
    public List<PassportTaskItemVo> taskList = new List<PassportTaskItemVo>();
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "taskGrid"}, "taskItems");
        Utils.setUiItemWithSameName(this, new string[] { "labLimit"}, "limit");
        Utils.setUiItemWithSameName(this, new string[] { "exp", "labExp"}, "level/exp");
        Utils.setUiItemWithSameName(this, new string[] { "labLevel"}, "level");
        Utils.setUiItemWithSameName(this, new string[] { "taskItems"}, string.Empty);
        taskGrid.init(taskList, typeof(PassportTaskItem));
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        base.gameObject.SetActive(true);
        new BaseRqst(protocol.MSG.PassportTaskList).send();
        redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTaskGrid();
        redrawLv();
        redrawLimit();
    }

    private void redrawTaskGrid()
    {
        taskList.Clear();
        // Every configured task is listed, with no term filter, unlike the shop panel.
        foreach (int josnId in BaseData.PassportTaskBaseMap.Keys)
        {
            taskList.Add(new PassportTaskItemVo(josnId));
        }
        taskGrid.flushData();
    }

    private void redrawLv()
    {
        // These defaults are used while no passport info has arrived: grade 0, no experience,
        // level 1.
        int grade = 0;
        int exp = 0;
        int lv = 1;
        protocol.PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            grade = passportInfoResponse.grade;
            exp = passportInfoResponse.exp;
            lv = passportInfoResponse.lv;
        }
        PassportLvBaseVo passportLvBaseVo = Proxy.passportProxy.getPassportLvBaseVo(grade, lv);
        // When no entry exists for the next level, the player is treated as max level.
        PassportLvBaseVo passportLvBaseVo2 = Proxy.passportProxy.getPassportLvBaseVo(grade, lv + 1);
        labLevel.text = lv.ToString();
        // The bar shows experience as a fraction of the current level's requirement. Example: 30
        // of 120 gives 0.25. At max level the bar is full.
        this.exp.setEndValue((passportLvBaseVo2 == null) ? 1f : ((float)exp / (float)passportLvBaseVo.Exp));
        labExp.text = ((passportLvBaseVo2 == null) ? "已满级" : string.Format("{0}/{1}", exp, passportLvBaseVo.Exp));
    }

    private void redrawLimit()
    {
        // Shows experience gained this week against a cap read from the variable config table.
        labLimit.text = string.Format("{0}/{1}", Proxy.passportProxy.weekAddExp, BaseData.VariableBaseMap[78].intValue);
    }
}
