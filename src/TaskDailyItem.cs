/*
 * Renders one daily task row: title, description, progress, reward icon and counts, plus a state
 * shown as a claimed or unclaimable mark, a claim button or a go button. Clicking claim marks the
 * task claimed in Proxy.taskDailyTipProxy, adds the task's activity points to its total and sends
 * a TaskDailyRewardRqst. Clicking go opens another screen chosen by go_ui and closes the task
 * panel.
 */
using UnityEngine;
using protocol;

public class TaskDailyItem : BaseItemRender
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

    public TaskDailyItemVo vo;

    bool isInit;
    

    protected virtual void init()
    {
        if (isInit == true)
            return;

        isInit = true;



        Utils.setUiItemWithSameName(this, new string[]
        { 
            "getSprite",
            "rewardSprite",
            "rewardBigSprite",
            "goldNumLabel",
            "titleLabel",
            "decLabel",
            "btnGet",
            "btnGo",
            "rewardSprite2",
            "goldNumLabel2",
            "progressName"
        }, string.Empty);


        UIEventListener.Get(btnGet).onClick = onAchievementReward;
        UIEventListener.Get(btnGo).onClick = onGo;

    }


    //领取奖励
    void onAchievementReward(GameObject go)
    {
        // The proxy's entry is updated before the request, so later redraws already treat the task
        // as claimed and count its points.
        Proxy.taskDailyTipProxy.commonTaskDailyList.Find((x) => { return x.id == vo.Id; }).rewardState = true;
        Proxy.taskDailyTipProxy.ac += vo.Acti;
        new TaskDailyRewardRqst(vo.Id).send();
    }

    void onGo(GameObject go)
    {
        // go_ui 1 and 2 both open the index scene, 3 opens the medal draw tab, 4 requests army
        // info and 5 raises the chat panel. Any other value opens nothing, but the panel still
        // closes.
        switch (vo.go_ui)
        {
            case 1: Proxy.indexSceneProxy.show(); break;
            case 2: Proxy.indexSceneProxy.show(); break;
            case 3: Proxy.medalProxy.show(MedalTabEnum.draw); break;
            case 4:
                Proxy.armyNewProxy.armyShowType = ArmyShowType.Normal;
                new BaseRqst(MSG.ArmyInfo).send();
                    break;
            case 5: Proxy.indexSceneProxy.view.indexSceneChatPanel.ChatPanelUp(); break;
        }
        Proxy.taskDailyTipProxy.hide();
    }

    

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as TaskDailyItemVo;


        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        // isGet is recomputed from progress on every update; for example, 5 of 5 sets it true and
        // 3 of 5 sets it false.
        if (vo.currentGoalNum >= vo.ConditionNum)
        {
            vo.isGet = true;
        }
        else
            if(vo.currentGoalNum < vo.ConditionNum)
                vo.isGet = false;

        titleLabel.text = vo.TaskName;
        decLabel.text = string.Format("{0}",vo.TaskDesc);
        progressName.text = string.Format("进度{0}/{1}",vo.currentGoalNum, vo.ConditionNum);
        goldNumLabel.text = string.Format("X{0}", vo.Num);
        goldNumLabel2.text = string.Format("X{0}", vo.Acti);
        rewardSprite.spriteName = Proxy.userProxy.getItemIcon((ITEM_TYPE)vo.TaskAward,vo.TypeId,false);
        rewardBigSprite.spriteName = Proxy.userProxy.getItemIcon((ITEM_TYPE)vo.TaskAward, vo.TypeId, false);
        // The state is chosen in this order. A claimed task shows the "get" mark; otherwise a
        // reached goal shows the claim button; otherwise isgo 1 shows the go button and isgo 0
        // shows the "unget" mark. Any other isgo value leaves the widgets as they were.
        if (vo.rewardState == true)
        {
            getSprite.gameObject.SetActive( true);
            getSprite.spriteName = "get";
            btnGet.SetActive(false);
            btnGo.SetActive(false);
        }
        else
            if (vo.isGet == true)
            {
                btnGet.SetActive(true);
                btnGo.SetActive(false);
                getSprite.gameObject.SetActive(false);
            }
            else
                if(vo.isgo == 1)
                {
                    btnGo.SetActive(true);
                    btnGet.SetActive(false);
                    getSprite.gameObject.SetActive(false);
                }
                else
                    if(vo.isgo == 0)
                    {
                        getSprite.gameObject.SetActive(true);
                        getSprite.spriteName = "unget";
                        btnGet.SetActive(false);
                        btnGo.SetActive(false);
                    }

    }
}
