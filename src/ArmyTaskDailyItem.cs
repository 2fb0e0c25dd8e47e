/*
 * Daily army task rows. The vo copies the name, description, goal, reward and activity for its id
 * from BaseData.ArmyTaskBaseMap, and holds current progress and claim state. updateData derives
 * isGet from progress and picks one of four states for the claim button, the go button and the
 * status sprite. The claim button updates Proxy.armyNewProxy locally and sends a reward request;
 * the go button jumps to another view and closes the army window.
 */
using UnityEngine;

public class ArmyTaskDailyItemVo
{
    public int Id;
    public string TaskName;
    public string TaskDesc;
    public int TaskType;
    public int ConditionNum;
    public int IsRepeat;
    public int TaskAward;
    public int TypeId;
    public int Num;
    public int isgo;
    public int go_ui;
    public int Acti;
    public string QuDao;
    public int currentGoalNum;
    public bool rewardState;
    public bool isGet;
    public ArmyTaskDailyItemVo(int id, int goalNum, bool rewardState)
    {
        Id = id;
        TaskName = BaseData.ArmyTaskBaseMap[id].TaskName;
        TaskDesc = BaseData.ArmyTaskBaseMap[id].TaskDesc;
        TaskType = BaseData.ArmyTaskBaseMap[id].TaskType;
        ConditionNum = BaseData.ArmyTaskBaseMap[id].ConditionNum;
        TaskAward = BaseData.ArmyTaskBaseMap[id].TaskAward;
        // This constructor always sets TypeId, isgo and go_ui to 0, and never sets IsRepeat or
        // QuDao.
        TypeId = 0;
        Num = BaseData.ArmyTaskBaseMap[id].Num;
        isgo = 0;
        go_ui = 0;
        // Acti is the number of activity points that onAchievementReward adds to
        // Proxy.armyNewProxy.ac.
        Acti = BaseData.ArmyTaskBaseMap[id].Acitve;
        currentGoalNum = goalNum;
        this.rewardState = rewardState;
    }
}

public class ArmyTaskDailyItem : BaseItemRender
{
    public UISprite getSprite;
    public UISprite rewardSprite;
    public UISprite rewardBigSprite;
    public UISprite rewardSprite2;
    public UILabel goldNumLabel;
    public UILabel goldNumLabel2;
    public UILabel titleLabel;
    public UILabel decLabel;
    public UILabel progressName;
    public GameObject btnGet;
    public GameObject btnGo;
    public ArmyTaskDailyItemVo vo;
    private bool isInit = false;

    protected virtual void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "getSprite", "rewardSprite", "rewardBigSprite", "goldNumLabel", "titleLabel", "decLabel", "btnGet", "btnGo", "rewardSprite2", "goldNumLabel2", "progressName" });
        UIEventListener.Get(btnGet).onClick = onAchievementReward;
        UIEventListener.Get(btnGo).onClick = onGo;
    }

    private void onAchievementReward(GameObject go)
    {
        // Claim state and activity are changed locally before the request, so a redraw shows the
        // task as claimed and the bar advanced without waiting for a reply.
        Proxy.armyNewProxy.commonTaskDailyList.Find(x => x.id == vo.Id).rewardState = true;
        Proxy.armyNewProxy.ac += vo.Acti;
        new ArmyTaskRewardRqst(vo.Id).send();
        
    }

    private void onGo(GameObject go)
    {
        // Cases 1 and 2 both open the index scene, and other values open nothing; in every case
        // the army window is hidden afterwards.
        switch (vo.go_ui)
        {
            case 1:
                Proxy.indexSceneProxy.show();
                break;
            case 2:
                Proxy.indexSceneProxy.show();
                break;
            case 3:
                Proxy.medalProxy.show(MedalTabEnum.draw);
                break;
            case 4:
                Proxy.armyNewProxy.armyShowType = ArmyShowType.Normal;
                new BaseRqst(protocol.MSG.ArmyInfo).send();
                break;
            default:
                break;
        }
        Proxy.armyNewProxy.hide();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyTaskDailyItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

		// Progress at or past the goal counts as completable: 5 of 5 sets isGet, and 4 of 5 clears
		// it.
		if (vo.currentGoalNum >= vo.ConditionNum) {
			vo.isGet = true;
		} else if (vo.currentGoalNum < vo.ConditionNum) {
			vo.isGet = false;
		}

        titleLabel.text = vo.TaskName;
        decLabel.text = string.Format("{0}", vo.TaskDesc);
		progressName.text = string.Format("进度{0}/{1}", vo.currentGoalNum, vo.ConditionNum);
        goldNumLabel.text = string.Format("X{0}", vo.Num);
        goldNumLabel2.text = string.Format("X{0}", vo.Acti);
        // Both reward icons use TaskAward as the item type and TypeId, which is 0 here.
        rewardSprite.spriteName = Proxy.userProxy.getItemIcon((protocol.ITEM_TYPE)vo.TaskAward, vo.TypeId);
        rewardBigSprite.spriteName = Proxy.userProxy.getItemIcon((protocol.ITEM_TYPE)vo.TaskAward, vo.TypeId);

        // Priority: a claimed task shows the "get" sprite, then a completable task shows the claim
        // button, then isgo 1 shows the go button, then isgo 0 shows the "unget" sprite. Any other
        // isgo value leaves all three widgets as they were.
        if (vo.rewardState)
        {
            getSprite.gameObject.SetActive(true);
            getSprite.spriteName = "get";
            btnGet.SetActive(false);
			btnGo.SetActive(false);
        }
        else if (vo.isGet)
        {
            btnGet.SetActive(true);
			btnGo.SetActive(false);
            getSprite.gameObject.SetActive(false);
        }
        else if (vo.isgo == 1)
        {
            btnGo.SetActive(true);
            btnGet.SetActive(false);
            getSprite.gameObject.SetActive(false);
        }
        else if (vo.isgo == 0)
        {
            getSprite.gameObject.SetActive(true);
            getSprite.spriteName = "unget";
            btnGet.SetActive(false);
			btnGo.SetActive(false);
        }
    }
}
