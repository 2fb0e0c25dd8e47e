/*
 * Turns one passport task config entry and the player's server-side progress into display text,
 * then renders it as a row with an optional shortcut button. PassportTaskItemVo does all the
 * arithmetic once, when it is built. PassportTaskItem only copies the results onto its labels. The
 * shortcut opens one of three screens depending on the entry's goUi value.
 */
using UnityEngine;

public class PassportTaskItemVo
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
    public PassportTaskItemVo(int id)
    {
        // The indexer throws if id is not in the config map. PassportTaskPanel only passes ids
        // taken from that map's keys.
        PassportTaskBaseVo passportTaskBaseVo = BaseData.PassportTaskBaseMap[id];
        protocol.CommonPassportTask passportTask = Proxy.passportProxy.getPassportTask(id);
        // A task with no server record counts as zero completions and zero progress.
        int num = (passportTask != null) ? passportTask.finishNum : 0;
        int num2 = (passportTask != null) ? passportTask.progress : 0;
        // num3 is the number of completions left. Example: Repeat 5 and finishNum 2 leave 3, and
        // the task is complete once this reaches 0 or below.
        int num3 = passportTaskBaseVo.Repeat - num;
        // For task type 11, progress and target are both shown divided by 60 with integer
        // division. Example: progress 130 and target 300 display as 2/5.
        int num4 = (passportTaskBaseVo.TaskType == 11) ? (num2 / 60) : num2;
        int num5 = (passportTaskBaseVo.TaskType == 11) ? (passportTaskBaseVo.ConditionNum / 60) : passportTaskBaseVo.ConditionNum;
        isComplete = (num3 <= 0);
        labName = ((passportTaskBaseVo.IsTeamExtra == 1) ? string.Format("{0}[17ff74](组队有经验加成)[-]", passportTaskBaseVo.TaskName) : passportTaskBaseVo.TaskName);
        labDesc = passportTaskBaseVo.TaskDesc;
        labTip = string.Format("可重复完成[17ff74]{0}[-]次", num3);
        labProgress = string.Format("进度[17ff74]{0}/{1}[-]", num4, num5);
        // The shortcut button is shown only when the config enables it and the task still has
        // completions left.
        btnGo = (passportTaskBaseVo.isgo == 1 && !isComplete);
        showProgress = !isComplete;
        goUi = passportTaskBaseVo.go_ui;
        labCount = passportTaskBaseVo.PassExp.ToString();
    }
}

public class PassportTaskItem : BaseItemRender
{
    public UILabel labTip;
    public UILabel labProgress;
    public UILabel labName;
    public UILabel labDesc;
    public UILabel labCount;
    public GameObject btnGo;
    public GameObject complete;
    private bool isInit;
    private PassportTaskItemVo passportTaskItemVo;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labDesc", "btnGo", "labName", "labTip", "labProgress", "complete", "labCount"}, string.Empty);
        UIEventListener.Get(btnGo).onClick = onClickGo;
    }

    private void onClickGo(GameObject go)
    {
        // goUi values other than 3, 5 and 6 do nothing.
        switch (passportTaskItemVo.goUi)
        {
            case 3:
                {
                    Proxy.medalProxy.show(MedalTabEnum.adorn);
                    break;
                }
            case 5:
                {
                    Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MATCH, protocol.TEAM_TYPE.NORMAL__, false);
                    Proxy.battlePrepareProxy.show();
                    break;
                }
            case 6:
                {
                    // Ranked entry is skipped when the hero check fails. The check is called with
                    // true.
                    if (!Proxy.battleBanProxy.isHeroEnough(protocol.TEAM_TYPE.NORMAL__, true))
                    {
                        break;
                    }
                    Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MAX_RANK, protocol.TEAM_TYPE.NORMAL__, true);
                    Proxy.battlePrepareProxy.show();
                    break;
                }
        }
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Binds widgets here too, in case updateData runs before Awake.
        init();
        passportTaskItemVo = (data as PassportTaskItemVo);
        if (passportTaskItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        labDesc.text = passportTaskItemVo.labDesc;
        btnGo.SetActive(passportTaskItemVo.btnGo);
        labName.text = passportTaskItemVo.labName;
        labTip.text = passportTaskItemVo.labTip;
        labProgress.text = passportTaskItemVo.labProgress;
        labProgress.gameObject.SetActive(passportTaskItemVo.showProgress);
        complete.SetActive(passportTaskItemVo.isComplete);
        labCount.text = passportTaskItemVo.labCount;
    }
}
