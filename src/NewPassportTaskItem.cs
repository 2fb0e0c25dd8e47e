/*
 * Builds and renders one pass task row. NewPassportTaskItemVo combines the task table entry with
 * the player's progress record to form the name, description, remaining-repeat, progress and
 * experience texts, plus the go and complete flags. NewPassportTaskItem shows these, and its go
 * button opens a screen chosen by the row's goUi value.
 */
using UnityEngine;
using protocol;

public class NewPassportTaskItemVo
{
    public string labTip;

    public string labProgress;

    public string labName;

    public string labDesc;

    public string labCount;

    public bool btnGo;

    public bool isComplete;

    public bool showProgress;

    public int goUi;

    public NewPassportTaskItemVo(int id)
    {

        PassportTaskBaseVo passportTaskBaseVo = BaseData.PassportTaskBaseMap[id];
        CommonPassportTask passportTask = Proxy.newPassportProxy.getPassportTask(id);
        // A task with no progress record counts as zero finishes and zero progress, so all Repeat
        // repetitions remain.
        int finishNum = passportTask != null ? passportTask.finishNum : 0;
        int progress = passportTask != null ? passportTask.progress : 0;
        // Remaining repetitions, e.g. Repeat 3 with finishNum 1 gives 2; the task counts as
        // complete at 0 or below.
        int frequency = passportTaskBaseVo.Repeat - finishNum;
        // For task type 11, both progress and target are divided by 60 with integer division, e.g.
        // progress 150 shows as 2.
        int _progress = passportTaskBaseVo.TaskType==11?progress/60:progress;

        int condition = passportTaskBaseVo.TaskType == 11 ? passportTaskBaseVo.ConditionNum/60 : passportTaskBaseVo.ConditionNum;
        isComplete = frequency <= 0;
        labName = passportTaskBaseVo.IsTeamExtra==1? string.Format("{0}[17ff74](组队有经验加成)[-]", passportTaskBaseVo.TaskName) : passportTaskBaseVo.TaskName;
        labDesc = passportTaskBaseVo.TaskDesc;
        labTip = string.Format("可重复完成[17ff74]{0}[-]次", frequency);
        labProgress = string.Format("进度[17ff74]{0}/{1}[-]", _progress, condition);
        // The go button needs the table's isgo set to 1 and the task not yet complete.
        btnGo = passportTaskBaseVo.isgo==1 && !isComplete;
        showProgress = !isComplete;
        goUi = passportTaskBaseVo.go_ui;
        labCount = passportTaskBaseVo.PassExp.ToString();
    }
}

public class NewPassportTaskItem : BaseItemRender
{
    public UILabel labTip;

    public UILabel labProgress;

    public UILabel labName;

    public UILabel labDesc;

    public UILabel labCount;

    public GameObject btnGo;

    public GameObject complete;

    private bool isInit;

    private NewPassportTaskItemVo passportTaskItemVo;

    //初始化
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labDesc", "btnGo", "labName", "labTip", "labProgress", "complete","labCount" }, string.Empty);

        UIEventListener.Get(btnGo).onClick = onClickGo;
    }
    //前往
    private void onClickGo(GameObject go)
    {
        // goUi values other than 3, 5 and 6 do nothing.
        switch (passportTaskItemVo.goUi)
        {
            //勋章
            case 3: Proxy.medalProxy.show(MedalTabEnum.adorn);
                break;
            //匹配
            case 5:
                Model.battleVo.setTheBattleType(BATTLE_TYPE.MATCH, TEAM_TYPE.NORMAL__, false);
                Proxy.battlePrepareProxy.show();
                break;
            //赛季最高
            case 6:
                // If isHeroEnough returns false, the preparation screen is not opened.
                if (!Proxy.battleBanProxy.isHeroEnough(TEAM_TYPE.NORMAL__, true))
                    break;
                Model.battleVo.setTheBattleType(BATTLE_TYPE.MAX_RANK, TEAM_TYPE.NORMAL__, true);
                Proxy.battlePrepareProxy.show();
                break;
        }
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        passportTaskItemVo = data as NewPassportTaskItemVo;
        if (passportTaskItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labDesc.text = passportTaskItemVo.labDesc;
        btnGo.SetActive(passportTaskItemVo.btnGo);
        labName.text = passportTaskItemVo.labName;
        labTip.text = passportTaskItemVo.labTip;
        labProgress.text = passportTaskItemVo.labProgress;
        // Progress text is hidden once the task is complete, when the complete mark is shown
        // instead.
        labProgress.gameObject.SetActive(passportTaskItemVo.showProgress);
        complete.SetActive(passportTaskItemVo.isComplete);
        labCount.text = passportTaskItemVo.labCount;
    }
}
