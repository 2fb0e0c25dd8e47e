/*
 * Provides the shortcut buttons on the army survey page. Each vo pairs a sprite name with an
 * ArmyNewSurveyEnum, and updateData shows that sprite. A click switches on the enum to send a
 * request or open another proxy's view.
 */
using UnityEngine;

public class ArmyNewSurveyBtnItemVo
{
    public string labName;
    public ArmyNewSurveyEnum ArmyNewSurveyEnum;
    public ArmyNewSurveyBtnItemVo(string labName,ArmyNewSurveyEnum armyNewSurveyEnum)
    {
        this.labName = labName;
        this.ArmyNewSurveyEnum = armyNewSurveyEnum;
    }
}

public class ArmyNewSurveyBtnItem : BaseItemRender 
{
    public UISprite bg;
    private ArmyNewSurveyBtnItemVo vo;
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this,new string[]{"bg"});

        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        switch (vo.ArmyNewSurveyEnum)
        {
            case ArmyNewSurveyEnum.armyLuckbag:
                new BaseRqst(protocol.MSG.ArmyRedBagList).send();
                break;
            case ArmyNewSurveyEnum.armySituation:
                // The count is stored on the proxy first, and that same value is then passed as
                // the request's second argument.
                Proxy.armyNewProxy.UpItemNum = 200;
                new ArmyChatInfoListRqst(0, Proxy.armyNewProxy.UpItemNum, false).send();
                Proxy.armyNewGoodDevoteTipProxy.show();
                break;
            case ArmyNewSurveyEnum.armyWarehouse:
                Proxy.armyDepotProxy.show();
                break;
            case ArmyNewSurveyEnum.armyRank:
                Proxy.rankProxy.show();
                // Called after show(), so the rank view is already open when the army tab is
                // chosen.
                Proxy.rankProxy.view.OnClickArmyRank();//直接点开军队界面
                break;
            // Any other enum value does nothing.
            default:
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
        vo = data as ArmyNewSurveyBtnItemVo;
        // Data that is not an ArmyNewSurveyBtnItemVo hides the item and leaves vo null.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        bg.spriteName = vo.labName;
    }
}
