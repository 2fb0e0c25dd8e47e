/*
 * Builds the pass task tab and its header. NewPassportV2TaskPanel makes one
 * NewPassportV2TaskItemVo per task configuration key, each combining the config row with the
 * player's task record into ready-made strings and flags, and NewPassportV2TaskItem copies them
 * onto its widgets and routes the go button by the row's go_ui value. The panel also draws the
 * level, experience bar, grade sprites and weekly experience limit, and shows either the upgrade
 * entry or the buy-level entry depending on grade. show() sends a task list request and redraws at
 * once from current proxy data.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewPassportV2TaskItemVo
{
    public string labTip;
    public string labProgress;
    public string labName;
    public string labDesc;
    public bool btnGo;
    public bool isComplete;
    public bool showProgress;
    public int goUi;
    public string labCount;
    public NewPassportV2TaskItemVo(int id)
    {
        PassportTaskBaseVo passportTask = BaseData.PassportTaskBaseMap[id];
        var task = Proxy.newPassportV2Proxy.getPassportTask(id);
        // A task with no record counts as zero finishes and zero progress.
        var finishNum = task != null ? task.finishNum : 0;
        var progess = task != null ? task.progress : 0;

        // Remaining completions: Repeat 3 with 1 finish leaves 2; zero or less marks the task
        // complete.
        var surplusTime = passportTask.Repeat - finishNum;

        // For TaskType 11 both progress and target are divided by 60 with integer division, e.g.
        // 150 of 600 shows as 2/10.
        var taskComplete = passportTask.TaskType == 11 ? progess / 60 : progess;
        var taskConditionNum = passportTask.TaskType == 11 ? passportTask.ConditionNum / 60 : passportTask.ConditionNum;
        isComplete = surplusTime <= 0;
        // Team-bonus tasks get the same colored note appended to both the name and the tip.
        labName = passportTask.IsTeamExtra == 1 ? string.Format("{0}[17ff74](组队时每个队友提供10%加成)[-]", passportTask.TaskName) : passportTask.TaskName;
        labDesc = passportTask.TaskDesc;
        labTip = string.Format("可完成[17ff74]{0}[-]次", surplusTime);
        if (passportTask.IsTeamExtra == 1)
        {
            labTip += "[17ff74](组队时每个队友提供10%加成)[-]";
        }
        labProgress = string.Format("进度[17ff74]{0}/{1}[-]", taskComplete, taskConditionNum);
        // The go button needs isgo == 1 and an unfinished task; progress is likewise hidden once
        // the task is complete.
        btnGo = passportTask.isgo == 1 && !isComplete;
        showProgress = !isComplete;
        goUi = passportTask.go_ui;
        labCount = passportTask.PassExp.ToString();

    }
}
public class NewPassportV2TaskItem : BaseItemRender
{
    public UILabel labTip;
    public UILabel labProgress;
    public UILabel labName;
    public UILabel labDesc;
    public UILabel labCount;
    public GameObject btnGo;
    public GameObject complete;
    private bool isInit = false;
    private NewPassportV2TaskItemVo passportTaskItemVo;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labDesc", "btnGo", "labName", "labTip", "labProgress", "complete", "labCount" }, string.Empty);
        UIEventListener.Get(btnGo).onClick = onClickGo;
    }

    void onClickGo(GameObject go)
    {
        // Only go_ui values 3, 4, 5 and 6 do anything; any other value leaves the click without
        // effect.
        switch (passportTaskItemVo.goUi)
        {
            case 3:
                Proxy.medalProxy.show(MedalTabEnum.adorn);
                break;
            case 5:
                Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MATCH, protocol.TEAM_TYPE.NORMAL__, false);
                Proxy.battlePrepareProxy.show();
                break;
            case 6:
                // Case 6 sets the battle type and opens preparation only if the hero check passes;
                // case 5 does so without a check.
                if (Proxy.battleBanProxy.isHeroEnough(protocol.TEAM_TYPE.NORMAL__, true))
                {
                    Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MAX_RANK, protocol.TEAM_TYPE.NORMAL__, true);
                    Proxy.battlePrepareProxy.show();
                }
                break;
            case 4:
                // The show type is set before the ArmyInfo request is sent.
                Proxy.armyNewProxy.armyShowType = ArmyShowType.Normal;
                new BaseRqst(protocol.MSG.ArmyInfo).send();
                break;
        }

    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        passportTaskItemVo = data as NewPassportV2TaskItemVo;
        if (passportTaskItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labDesc.text = passportTaskItemVo.labDesc;
        btnGo.SetActive(passportTaskItemVo.btnGo);
        // labName is checked because the row may lack that label; the other labels are used
        // without a check.
        if (labName)
        {
            labName.text = passportTaskItemVo.labName;
        }
        labTip.text = passportTaskItemVo.labTip;
        labProgress.text = passportTaskItemVo.labProgress;
        labProgress.gameObject.SetActive(passportTaskItemVo.showProgress);
        complete.SetActive(passportTaskItemVo.isComplete);
        labCount.text = passportTaskItemVo.labCount;
    }
}
public class NewPassportV2TaskPanel : MonoBehaviour
{

    private UILabel labExp;
    private UILabel labLimit;
    private UILabel labLevel;
    private UISprite Img_grade;
    private UISprite Txt_grade;
    private UISprite exp;
    private DataGroup taskGrid;
    private List<NewPassportV2TaskItemVo> taskList = new List<NewPassportV2TaskItemVo>();
    private bool isInit = false;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        labExp = Utils.FindChildByType<UILabel>(transform, "labExp");
        labLimit = Utils.FindChildByType<UILabel>(transform, "Txt_expLimit");
        exp = Utils.FindChildByType<UISprite>(transform, "exp");
        taskGrid = Utils.FindChildByType<DataGroup>(transform, "taskGrid");
        Img_grade = Utils.FindChildByType<UISprite>(transform, "Img_grade");
        Txt_grade = Utils.FindChildByType<UISprite>(transform, "Txt_grade");
        labLevel = Utils.FindChildByType<UILabel>(transform, "labLevel");
        taskGrid.init(taskList, typeof(NewPassportV2TaskItem));

        GameObject btnBuy = Utils.FindChildByType<GameObject>(transform, "btnBuy");
        // Opens the buy-level panel only while the main view exists and is active, as the reward
        // tab's buy button does.
        UIEventListener.Get(btnBuy.gameObject).onClick = delegate (GameObject go)
        {
            if (Proxy.newPassportV2Proxy.view && Proxy.newPassportV2Proxy.view.gameObject.activeInHierarchy)
            {
                Proxy.newPassportV2Proxy.view.passportBuyLevelPanel.show();
            }
        };

        GameObject btnUp = Utils.FindChildByType<GameObject>(transform, "btnUp");
        // Same confirmation flow as the reward tab's upgrade button: it quotes the current grade's
        // cost and the next grade's name, and only confirming sends PassportPromotion.
        UIEventListener.Get(btnUp).onClick = delegate (GameObject go)
        {
            var passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
            if (passportInfo != null)
            {
                Proxy.errorcodeTipProxy.show(string.Format("确定花费{0}钻石将您的通行证档次提示至{1}吗？", Proxy.newPassportV2Proxy.getGradeCost(passportInfo.grade), Proxy.newPassportV2Proxy.getGradeName(passportInfo.grade + 1)),
               delegate ()
               {
                   new BaseRqst(protocol.MSG.PassportPromotion).send();
               },
               delegate
               {
               });
            }
        };



    }



    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Requests the task list, then redraws immediately from the records the proxy already
        // holds.
        new BaseRqst(protocol.MSG.PassportTaskList).send();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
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
        // Every configured task gets a row, completed ones included, in the map's key order.
        foreach (int key in BaseData.PassportTaskBaseMap.Keys)
        {
            taskList.Add(new NewPassportV2TaskItemVo(key));
        }
        taskGrid.flushData();
    }

    private void redrawLv()
    {
        var grade = 0;
        var exp = 0;
        var lv = 1;
        var passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
        if (passportInfo != null)
        {
            grade = passportInfo.grade;
            exp = passportInfo.exp;
            lv = passportInfo.lv;
        }
        var passportLvBaseVo = Proxy.newPassportV2Proxy.getPassportLvBaseVo(grade, lv);
        var passportLvBaseVoNext = Proxy.newPassportV2Proxy.getPassportLvBaseVo(grade, lv + 1);
        labLevel.text = lv + "级";
        // Max level fills the bar; otherwise exp is divided by the current level's Exp, e.g. 45 of
        // 90 gives 0.5.
        this.exp.fillAmount = passportLvBaseVoNext == null ? 1 : exp / (float)passportLvBaseVo.Exp;
        labExp.text = passportLvBaseVoNext == null ? "已满级" : string.Format("{0}/{1}", exp, passportLvBaseVo.Exp);

        // Grade sprites are optional here, hence the checks; grade g shows type(g + 1) and
        // Txt_type(g).
        if (Img_grade)
        {
            Img_grade.spriteName = "type" + (grade + 1);
        }

        if (Txt_grade)
        {
            Txt_grade.spriteName = "Txt_type" + grade;
        }
        UpdateBtnState();
    }

    private void redrawLimit()
    {
        // Shows this week's gained experience against the cap stored in table 78, e.g. 300/1000.
        labLimit.text = string.Format("{0}/{1}", Proxy.newPassportV2Proxy.weekAddExp, BaseData.VariableBaseMap[78].intValue);
    }


    public void UpdateBtnState()
    {
        var grade = 0;
        var passportInfo = Proxy.newPassportV2Proxy.passportInfoResponse;
        if (passportInfo != null)
        {
            grade = passportInfo.grade;
        }
        GameObject btnUp = Utils.FindChildByType<GameObject>(transform, "btnUp");
        btnUp.SetActive(grade == 0);//没有高级通行证，显示入口；有高级通行证(白银，黄金)隐藏入口
        GameObject btnBuy = Utils.FindChildByType<GameObject>(transform, "btnBuy");
        btnBuy.SetActive(grade != 0);//有高级通行证时候，显示该入口；没有时隐藏入口（使用Img_needDimaBg替代）
        GameObject Img_needDimaBg = Utils.FindChildByType<GameObject>(transform, "Img_needDimaBg");
        // The diamond cost block is hidden first and shown only at grade 0, filled with
        // getGradeCost(0).
        Img_needDimaBg.SetActive(false);
        if (grade == 0)
        {
            Img_needDimaBg.SetActive(true);
            UILabel Txt_needDimaNum = Utils.FindChildByType<UILabel>(Img_needDimaBg.transform, "Txt_needDimaNum");
            Txt_needDimaNum.text = Proxy.newPassportV2Proxy.getGradeCost(grade).ToString();
        }
    }

}
