/*
 * Turns one battle user and a team id into everything a ban/pick row shows: sprite names by team,
 * flags for turn, help and army display, the name colour and mirrored widget positions. The flags
 * depend on the proxy's current ban/pick step and on the local player's own battle entry, so the
 * object only reflects the state at the moment it is built.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleBanUserItemVo : BaseHeroItemVo
{
    public string labTime;
    public string labName;
    public string uid;
    public string bg;
    public string frame;
    public string fenge;
    public string empty;

    public bool time = false;
    public bool showHelp = false;
    public bool isBanPick = false;
    public bool isTurn = false;
    public bool showBtnHelp = false;
    public bool showArmy = false;
    public bool isLeft = false;

    public BattleBanEnum currentState;

    public Color nameColor;
    public Vector3 namePosition;
    public Vector3 iconPosition;
    public Vector3 selectedPosition;
    public Vector3 timePosition;
    public Vector3 fengePosition;
    public Vector3 armyPosition;
    public Vector3 helpPosition;
    public Vector3 chatPosition;

    public List<BaseSkillItemVo> armyList = new List<BaseSkillItemVo>();

    public BattleBanUserItemVo(int tid, BattleUserVo battleUserVo)
        : base(battleUserVo.battleData.skinId)
    {
		uid = battleUserVo.uid;
		labName = battleUserVo.battleData.name;
        isBanPick = battleUserVo.isBanPick();
        isLeft = (tid == 1);
        // isMe colours the name yellow (f6ff00) instead of white and keeps the help button off
        // your own row.
        bool isMe = uid.Equals(Model.userVo.uid);

        armyList.Clear();
        List<int> armsSkillIdList = battleUserVo.battleData.armsSkillIdList;
        if (armsSkillIdList != null)
        {
            for (int i = 0; i < armsSkillIdList.Count; i++)
            {
                armyList.Add(new BaseSkillItemVo(armsSkillIdList[i], false));
            }
        }

        isTurn = false;
        // This local shadows the field and holds whether it is the local player's turn; the field
        // is set later through this.showBtnHelp.
        bool showBtnHelp = false;
        bool isShowSkinBtn = false;

        BattleUserVo myBattleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        protocol.CommonBanPickStep step = Proxy.battleBanProxy.commonBanPickStep;
        // With no step, isTurn and both local flags stay false, so the showBtnHelp expression
        // stops before it reads step.banPickStatus.
        if (step != null)
        {
            isTurn = battleUserVo.isTurn(step);
            showBtnHelp = myBattleUserVo.isTurn(step);
            isShowSkinBtn = myBattleUserVo.isBanPick();
        }

        fenge = string.Format("head_{0}_fenge", tid);
        nameColor = Utils.hexToColor(isMe ? "f6ff00" : "ffffff");
        // The helped marker shows for a ban/pick player who is not on turn and has a help hero set
        // (helpHeroId not 0).
        showHelp = (!isTurn && isBanPick && battleUserVo.helpHeroId != 0);
        // The help button needs all of these: the row shows help, is not you, it is your turn, you
        // are a ban/pick player, the step is PICK, the team type is DIY, and you share a team.
        this.showBtnHelp = (showHelp && isMe == false && showBtnHelp && isShowSkinBtn && step.banPickStatus == protocol.BATTLE_BAN_PICK_STATUS.PICK && Model.battleVo.teamType == protocol.TEAM_TYPE.DIY && myBattleUserVo.tId == battleUserVo.tId);
        showArmy = (!isTurn && !isBanPick);
        // The background picks variant 1 for an active ban/pick turn, else 0; team 2 on turn gives
        // head_2_1.
        bg = string.Format("head_{0}_{1}", tid, (isTurn && isBanPick) ? 1 : 0);
        frame = string.Format("head_{0}_headBg", tid);
        empty = string.Format("head_{0}_head", tid);

        // Left-team rows (tid 1) use one x and the other team mostly the negated x; time, army and
        // chat use separate offsets per side.
        namePosition = new Vector3(isLeft ? 35 : -35, 30);
        iconPosition = new Vector3(isLeft ? -87 : 87, 0);
        selectedPosition = new Vector3(isLeft ? -116 : 116, 26);
        timePosition = new Vector3(isLeft ? 49 : -64, -24);
        fengePosition = new Vector3(isLeft ? 27 : -27, 18);
        armyPosition = new Vector3(isLeft ? 0 : -75, -18);
        helpPosition = new Vector3(isLeft ? -87 : 87, -40);
        chatPosition = new Vector3(isLeft ? -5 : 94, 0);
    }
}
