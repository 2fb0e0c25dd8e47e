/*
 * Builds and shows one player's row on the battle statistics board. BattleDataItemVo finds the
 * player's battle record, using the clone lookup in CLONE battles, and reads the kill stats; its
 * protected init turns them into label strings, colors, a background sprite name and a mirroring
 * angle. BattleDataItem.updateData copies those values onto its labels and sprite, and hides
 * itself when given anything other than a BattleDataItemVo.
 */
using UnityEngine;

public class BattleDataItemVo : BaseHeroItemVo
{
    public string labBekill;
    public string labKill;
    public string labAssist;
    public string labName;
    public string labLevel;
    public string bg;
    public bool isSelf; //是否是自己
    public bool isRobot; //是否是机器人
    public Color nameColor;
    public Color killColor;
    public string uid;
    public bool isLeftTeam;
    public Vector3 bgAngle = Vector3.zero;
    

    public BattleDataItemVo()
    {

    }

    /// <summary>
    /// The one-argument init passes the skin id to the base item, and the nine-argument overload
    /// fills the row fields. Kill, death and assist counts are cast to int before they are
    /// formatted.
    /// </summary>
    public BattleDataItemVo(int tid, string uid)
    {
        KillData killData = SingtonMgr.gameData.getKillData(uid);
        BattleUserVo battleUserVo = new BattleUserVo(); 
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.CLONE)
        {
           battleUserVo = Model.battleVo.getBattleCloneUserVo(uid);
        }
        else
        {
           battleUserVo = Model.battleVo.getBattleUserVo(uid);

        }
        init(battleUserVo.battleData.skinId);
        this.init(tid, uid, SingtonMgr.gameManager.BattleType, battleUserVo.isRobot, battleUserVo.battleData.name, battleUserVo.battleData.level, (int)killData.killNum, (int)killData.deadNum, (int)killData.assistNum);
    }

    protected void init(int tid, string uid, protocol.BATTLE_TYPE battleType, bool isRobot, string strName, int level, int killNum, int deadNum, int assistNum)
    {
        //设置数据
        this.isLeftTeam = (tid == 1);
        this.uid = uid;
        this.isRobot = isRobot;
       

        this.labName = strName;
        this.labLevel = string.Format("等级{0}", level);
        this.labKill = string.Format("{0}", killNum);
        this.labBekill = string.Format("{0}", deadNum);
        this.labAssist = string.Format("{0}", assistNum);
        isSelf = uid.Equals(AppDelegate.UID);
        this.nameColor = isSelf ? Utils.hexToColor("f0ff00") : Utils.hexToColor("94ebfb");
        this.killColor = isSelf ? Utils.hexToColor("fffc00") : Color.white;
        // Left-team rows (tid 1) turn the background 180 degrees about Y so that it mirrors the
        // right team's rows.
        this.bgAngle = isLeftTeam ? new Vector3(0, 180, 0) : Vector3.zero;

        switch (battleType)
        {
            case protocol.BATTLE_TYPE.ONE_VS_ALL:
                this.bg = isSelf ? "score_board4" : "score_board5";
                break;

            default:
                // Outside ONE_VS_ALL, the player's own row uses score_board3 on the left team and
                // score_board2 on the right, and every other row uses score_board1. For example,
                // the player's own row with tid 2 gets score_board2.
                this.bg = isSelf ? isLeftTeam ? "score_board3" : "score_board2" : "score_board1";
                break;
        }

    }



}


public class BattleDataItem : BaseHeroItem
{
    public UISprite bg;
    public UILabel labBekill;
    public UILabel labKill;
    public UILabel labName;
    public UILabel labLevel;
    public UILabel labAssist;
    public UILabel slash2;
    public UILabel slash1;

    public BattleDataItem() { }

    protected override void initItem()
    {
        base.initItem();
        // Binds the serialized fields to the child objects of the same name under the given path:
        // the kill, assist and death labels sit under killGrid, and the two separators under
        // slashGrid.
        Utils.setUiItemWithSameName(this, new string[] { "labName", "labLevel" ,"bg"}, "");
        Utils.setUiItemWithSameName(this, new string[] { "slash1", "slash2" }, "slashGrid");
        Utils.setUiItemWithSameName(this, new string[] { "labKill", "labAssist", "labBekill" }, "killGrid");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BattleDataItemVo vo = data as BattleDataItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        labName.text = vo.labName;
        labName.color = vo.nameColor;
        labLevel.text = vo.labLevel;
        labKill.text = vo.labKill;
        labKill.color = vo.killColor;
        labBekill.text = vo.labBekill;
        labBekill.color = vo.killColor;
        labAssist.text = vo.labAssist;
        labAssist.color = vo.killColor;
        slash1.color = vo.killColor;
        slash2.color = vo.killColor;
        // The rotation is set on every update, so a reused row loses any earlier left-team flip.
        bg.spriteName = vo.bg;
        bg.transform.localEulerAngles = vo.bgAngle;

    }
}
