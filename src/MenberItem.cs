/*
 * Renders one army member row with rank, contribution, login time and vip badge, and shows action
 * buttons according to the viewer's own commander value and the row's. MenberItemVo copies a
 * CommonArmyUser into display fields. MenberItem fills the labels and wires buttons that send
 * promote, demote, kick and friend requests or open other views. Commander values run from 1 to 4,
 * and promotion lowers the number.
 */
using UnityEngine;
using protocol;

public class MenberItemVo
{
    public string menberName;
    public string menberId;
    public string menberRank;
    public int menberLevel;
    public int menberJob;
    public int menberAttr;
    public int menberAttrWeek;
    public int vipLevel;
    public BLUE_VIP_TYPE blueVipType;
    public int blueVipLevel;
    public bool isBlueYearVip;
    public string loginTime;

    public MenberItemVo(CommonArmyUser commonArmyUser)
    {
        menberId = commonArmyUser.uid;
        menberName = commonArmyUser.name;
        menberLevel = commonArmyUser.level;
        menberJob = commonArmyUser.commander;
        // Rank id 0 gives an empty rank; any other id is looked up in the rank table.
        menberRank = commonArmyUser.rankId == 0 ? string.Empty : BaseData.RankBaseMap[commonArmyUser.rankId].Name;
        menberAttr = commonArmyUser.allDevoteValue;
        menberAttrWeek = commonArmyUser.weekDevoteValue;
        loginTime = Utils.GetTheLoginTime(commonArmyUser.lastLogoutUnix);
        initVip(commonArmyUser.vipLevel, commonArmyUser.blueVipType, commonArmyUser.blueVipLevel, commonArmyUser.isBlueYearVip);
    }

    void initVip(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.vipLevel = vipLevel;
        this.blueVipType = blueVipType;
        this.blueVipLevel = blueVipLevel;
        this.isBlueYearVip = isBlueYearVip;
    }
}

public class MenberItem : BaseItemRender
{
    public GameObject changeBtn;
    public GameObject fireBtn;
    public GameObject addBtn;
    public GameObject deleteBtn;
    public GameObject giveBtn;
    public UILabel menberName;
    public UILabel menberLevel;
    public UILabel menberJob;
    public UILabel menberRank;
    public UILabel menberAttr;
    public UILabel menberAttrWeek;
    public UILabel fireLabel;
    public UILabel menberLoginTime;
    private MenberItemVo vo;
    private bool isInit;
    public BaseVip vip;

    void Awake()
    {
        init();
    }

    protected void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { 
            "menberName",
            "menberLevel",
            "menberJob",
            "menberRank",
            "menberAttr",
            "menberAttrWeek",
            "changeBtn",
            "fireBtn",
            "addBtn",
            "deleteBtn",
            "giveBtn",
            "menberLoginTime"
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "fireLabel" }, "fireBtn");
        Utils.addUIItemComponent(this, new string[] { "vip" }, string.Empty);


        UIEventListener.Get(changeBtn).onClick = OnClickChange;
        UIEventListener.Get(fireBtn).onClick = OnClickFire;
        UIEventListener.Get(giveBtn).onClick = OnClickGive;
        UIEventListener.Get(addBtn).onClick = OnClickAdd;
        UIEventListener.Get(deleteBtn).onClick = OnClickDelete;
        UIEventListener.Get(this.gameObject).onClick = OnClickThis;
    }


    /// <summary>
    /// Clicking the row opens the user view for that member.
    /// </summary>
    void OnClickThis(GameObject go)
    {
        Proxy.userProxy.show(vo.menberId);
    }

    void OnClickGive(GameObject go)
    {
        // Promotion lowers the value by one and stops at 2, so a member at 3 becomes 2 and value 1
        // is never granted here.
        if (vo.menberJob <= 2)
        {
            Proxy.textTipProxy.addText("已经到最高职位，无法升职");
            return;
        }

        new ArmyCommanderSetRqst(vo.menberId, vo.menberJob - 1).send();
    }

    void OnClickDelete(GameObject go)
    {
        new ArmyKickRqst(vo.menberId).send();
    }

    void OnClickAdd(GameObject go)
    {
        new FriendApplyRqst(vo.menberId).send();
        Proxy.textTipProxy.addText("添加好友请求已发送");
    }

    void OnClickFire(GameObject go)
    {
        // Demotion raises the value by one and stops at 4, so 3 becomes 4.
        if (vo.menberJob >= 4)
        {
            Proxy.textTipProxy.addText("已经到最低职位，无法撤职");
            return;
        }

        new ArmyCommanderSetRqst(vo.menberId, vo.menberJob + 1).send();
    }

    void OnClickChange(GameObject go)
    {
        Proxy.armyChangeTipProxy.show();
    }

    /** @override */
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as MenberItemVo;

        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        else
        {
            this.gameObject.SetActive(true);
        }

        this.menberName.text = vo.menberName;
        this.menberLevel.text = vo.menberLevel.ToString();

        // Values 1 to 3 have their own titles; 4 and any other value use the last one.
        menberJob.text = vo.menberJob == 1 ? "司令" : (vo.menberJob == 2 ? "副司令" : (vo.menberJob == 3 ? "精英" : "士兵"));
        menberLoginTime.text = vo.loginTime;

        this.menberRank.text = vo.menberRank;

        this.menberAttr.text = vo.menberAttr.ToString();
        this.menberAttrWeek.text = vo.menberAttrWeek.ToString();

        // The add-friend button is hidden on the viewer's own row. On other rows it is hidden when
        // the member is already in the friend list. The check uses activeInHierarchy, so while a
        // parent is inactive the friend check is skipped.
        addBtn.SetActive(!vo.menberId.Equals(Model.userVo.uid));
        if (addBtn.activeInHierarchy)
        {
            if (Model.friendVo.JustForFriendsList.Find(x => x.uid == vo.menberId) != null)
            {
                addBtn.SetActive(false);
            }
            else
            {
                addBtn.SetActive(true);
            }
        }

        // Only a viewer with commander value 1 sees the change button, and only on their own row.
        this.changeBtn.SetActive(Model.armyVo.myCommander == 1 && vo.menberId.Equals(Model.userVo.uid));
        // Kick needs a viewer whose value is neither 3 nor 4 and a target who is not the viewer
        // and whose value is neither 1 nor 2.
        this.deleteBtn.SetActive(Model.armyVo.myCommander != 3 && Model.armyVo.myCommander != 4
            && !vo.menberId.Equals(Model.userVo.uid) && vo.menberJob != 1 && vo.menberJob != 2);
        // Promote and demote buttons appear only for a viewer with value 1, on other members'
        // rows.
        this.fireBtn.SetActive(Model.armyVo.myCommander == 1 && !vo.menberId.Equals(Model.userVo.uid));
        this.giveBtn.SetActive(Model.armyVo.myCommander == 1 && !vo.menberId.Equals(Model.userVo.uid));
        // The name label is passed to the vip badge along with the member's vip data.
        vip.updateData(new BaseVipVo(vo.vipLevel, vo.blueVipType, vo.blueVipLevel, vo.isBlueYearVip, menberName));
    }
}
