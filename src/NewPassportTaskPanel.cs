/*
 * Shows the pass task page. It requests the task list from the server, then draws one row per task
 * table entry, the current level with its experience bar, and this week's earned experience
 * against a configured cap. Data comes from Proxy.newPassportProxy and BaseData, and redraw()
 * rebuilds all three parts.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 任务界面
/// </summary>
public class NewPassportTaskPanel : MonoBehaviour
{

    //经验信息
    public UILabel labExp;

    //每周经验上限
    public UILabel labLimit;

    //等级
    public UILabel labLevel;

    //经验条
    public TweenLoopFill exp;

    //滚动块
    public GameObject taskItems;

    //任务列表
    public DataGroup taskGrid;

    //里面数据
    public List<NewPassportTaskItemVo> taskList = new List<NewPassportTaskItemVo>();

    //初始化
    private bool isInit;

    //初始化
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "taskGrid" }, "taskItems");
        Utils.setUiItemWithSameName(this, new string[] { "labLimit" }, "limit");
        Utils.setUiItemWithSameName(this, new string[] { "exp", "labExp" }, "level/exp");
        Utils.setUiItemWithSameName(this, new string[] { "labLevel" }, "level");
        Utils.setUiItemWithSameName(this, new string[] { "taskItems" }, string.Empty);

        taskGrid.init(taskList, typeof(NewPassportTaskItem));
    }

    /// <summary>
    /// Awake and show both call init; the isInit flag limits the binding to one run.
    /// </summary>
    private void Awake()
    {
        init();
    }

    //打开主界面
    public void show()
    {
        init();
        gameObject.SetActive(true);
        new BaseRqst(MSG.PassportTaskList).send();
        redraw();
    }

    //关闭
    public void hide()
    {
        gameObject.SetActive(false);
    }

    //刷新整个界面
    public void redraw()
    {
        redrawTaskGrid();
        redrawLv();
        redrawLimit();
    }

    //刷新任务列表
    private void redrawTaskGrid()
    {
        taskList.Clear();
        // Every table task gets a row, completed ones included; the row itself marks them as
        // complete.
        foreach (int id in BaseData.PassportTaskBaseMap.Keys)
        {
            taskList.Add(new NewPassportTaskItemVo(id));
        }
        taskGrid.flushData();
    }

    //刷新等级经验
    private void redrawLv()
    {
        int grade = 0;
        int curExp = 0;
        // Without pass info the page shows level 1, grade 0 and no experience.
        int lv = 1;
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            grade = passportInfoResponse.grade;
            curExp = passportInfoResponse.exp;
            lv = passportInfoResponse.lv;
        }

        PassportLvBaseVo passportLvBaseVo = Proxy.newPassportProxy.getPassportLvBaseVo(grade, lv);
        PassportLvBaseVo nextPassportLvBaseVo = Proxy.newPassportProxy.getPassportLvBaseVo(grade, lv + 1);

        labLevel.text = lv.ToString();
        // At max level (no next-level entry) the bar is full; otherwise fill is curExp over the
        // current level's Exp, e.g. 50 of 200 gives 0.25.
        exp.setEndValue(nextPassportLvBaseVo == null ? 1f : (float)curExp / passportLvBaseVo.Exp);
        labExp.text = nextPassportLvBaseVo == null ? "已满级" : string.Format("{0}/{1}", curExp, passportLvBaseVo.Exp);
    }

    //刷新限制
    private void redrawLimit()
    {
        // Shows weekAddExp over the value stored under key 78 of VariableBaseMap.
        labLimit.text = string.Format("{0}/{1}", Proxy.newPassportProxy.weekAddExp, BaseData.VariableBaseMap[78].intValue);
    }
}
