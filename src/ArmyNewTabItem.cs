/*
 * Builds the tab buttons of the army window. Each vo decides whether it is selected when it is
 * constructed, by comparing its tab with Proxy.armyNewProxy.selectedTab, so a changed selection
 * needs new vos. A click forwards the tab to View.armyNewView.armyNewPanel.selectTab.
 */
using UnityEngine;

public class ArmyNewTabItemVo : BaseTabItemVo
{
    public ArmyNewTabEnum armyNewTabEnum;

    public ArmyNewTabItemVo(string labName, ArmyNewTabEnum armyNewTabEnum)
        : base(labName, armyNewTabEnum == Proxy.armyNewProxy.selectedTab)
    {
        this.armyNewTabEnum = armyNewTabEnum;
    }
}

public class ArmyNewTabItem : BaseTabItem
{
    ArmyNewTabItemVo armyNewTabItemVo;

    public GameObject red;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] {"red"});
    }

    protected override void onClickItem(GameObject go)
    {
        View.armyNewView.armyNewPanel.selectTab(armyNewTabItemVo.armyNewTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        armyNewTabItemVo = data as ArmyNewTabItemVo;
        if (armyNewTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        // The dot is reset first because items are reused. Only the survey, quest and good tabs
        // register it with RedTipManager under their notice keys; every other tab keeps it hidden.
        red.SetActive(false);
        if (armyNewTabItemVo.armyNewTabEnum == ArmyNewTabEnum.survey)
        {
            RedTipManager.setView(protocol.NOTICE_KEY.ARMY_SIGN_IN, red);
        }
        else if (armyNewTabItemVo.armyNewTabEnum == ArmyNewTabEnum.quest)
        {
            RedTipManager.setView(protocol.NOTICE_KEY.ARMY_TASK, red);
        }
        else if (armyNewTabItemVo.armyNewTabEnum == ArmyNewTabEnum.good)
        {
            RedTipManager.setView(protocol.NOTICE_KEY.ARMY_WEEK_DEVOTE_BOX, red);
        }
    }
}
