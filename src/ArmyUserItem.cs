/*
 * Member row for the army list. ArmyUserItemVo copies a CommonArmyUser and looks up its rank name.
 * ArmyUserItem shows that rank name and the member's role, and its change button sends an
 * ArmyTransferRqst for the row's uid.
 */
using UnityEngine;
using protocol;

public class ArmyUserItemVo : BaseUserItemVo
{
    public string maxName;
    public int commander;
    public string uid;

    public ArmyUserItemVo(CommonArmyUser commonArmyUser) :
        base(commonArmyUser.name, commonArmyUser.headImage, commonArmyUser.headBoxId, commonArmyUser.vipLevel)
    {
        // The rank name comes from BaseData.RankBaseMap, keyed by the user's rankId.
        this.maxName = BaseData.RankBaseMap[commonArmyUser.rankId].Name;
        this.commander = commonArmyUser.commander;
        this.uid = commonArmyUser.uid;
    }
}

public class ArmyUserItem : BaseUserItem
{
    public UILabel maxName;
    public UILabel armyName;
    public GameObject changeBtn;
    ArmyUserItemVo vo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[]{ "changeBtn", "maxName", "armyName" }, "");
        UIEventListener.Get(changeBtn).onClick = onClickChange;
    }

    void onClickChange(GameObject go)
    {
        new ArmyTransferRqst(vo.uid).send();
        // The selection tip closes right after the request is sent, without waiting for a reply.
        Proxy.armyChangeTipSelectedProxy.hide();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyUserItemVo;
        // Any data that is not an ArmyUserItemVo, including null, hides the row.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Role code 1 shows 司令, 2 shows 副司令, and any other value shows 士兵.
        armyName.text = vo.commander == 1 ? "司令" : vo.commander == 2 ? "副司令" : "士兵";
        maxName.text = vo.maxName;
    }
}
