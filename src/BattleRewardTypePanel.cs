/*
 * Result panel showing the player's rank badge and the per-mode gains from the battle-end
 * response. Both the badge and the rows depend on Model.battleVo.battleType, with three branches:
 * MAX_RANK, the two competition types, and every other type. init attaches typeList to typeGrid
 * once. redrawModelGrid refills that list in place and flushes it, so the grid renders
 * BattleRewardTypeItem rows from the new entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using protocol;

public class BattleRewardTypePanel : UnityEngine.MonoBehaviour
{
    #region UI显示对象

    public UISprite rankIcon;

    public UILabel labRankName;

    public DataGroup typeGrid;

    #endregion

    #region 字段

    private bool isInit;

    /// <summary>
    /// typeGrid keeps this instance as its data source, so it is only ever cleared and refilled.
    /// </summary>
    public List<BattleRewardTypeItemVo> typeList = new List<BattleRewardTypeItemVo>();

    #endregion

    #region 函数

    private void init()
    {
        //不重复初始化
        if (isInit)
        {
            return;
        }
        isInit = true;

        //管理UI对象引用和事件监听
        Utils.setUiItemWithSameName(this, new[] {
               "typeGrid",
            "labRankName",
            "rankIcon",
        }, string.Empty);

        typeGrid.init(typeList, typeof(BattleRewardTypeItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawRank();
        redrawModelGrid();
    }

    /// <summary>
    /// Picks the rank name and icon for the battle type. MAX_RANK looks up MaxRankId; competitions
    /// use a fixed label; every other type looks up RankId.
    /// </summary>
    void redrawRank()
    {
        int starRank = Model.userVo.commonArenaUser.RankId;
        int maxRank = Model.userVo.commonArenaUser.MaxRankId;
        switch (Model.battleVo.battleType)
        {
            case protocol.BATTLE_TYPE.MAX_RANK:
                // A missing config entry gives an empty name, and sprite type 1 is used as a
                // fallback.
                MAxRankBaseVo baseData = BaseData.MAxRankBaseMap.ContainsKey(maxRank) ? BaseData.MAxRankBaseMap[maxRank] : null;
                labRankName.text = baseData != null ? baseData.Name : string.Empty;
                rankIcon.spriteName = $"maxrank_{(baseData != null ? baseData.Type : 1)}";
                // The icon size is set explicitly in each branch because the sprite sets differ;
                // the default branch uses 70x74 instead of 90x68.
                rankIcon.width = 90;
                rankIcon.height = 68;
                break;
            case protocol.BATTLE_TYPE.COMPETITION:
            case protocol.BATTLE_TYPE.COMPETITION_V2:
                labRankName.text = "争霸赛积分";
                // Competitions show a fixed label with an empty sprite name, so no badge is drawn.
                rankIcon.spriteName = string.Empty;
                rankIcon.width = 90;
                rankIcon.height = 68;
                break;
            default:
                RankBaseVo data = BaseData.RankBaseMap.ContainsKey(starRank) ? BaseData.RankBaseMap[starRank] : null;
                labRankName.text = data != null ? data.Name : string.Empty;
                rankIcon.spriteName = $"{(data != null ? data.Type : 1)}_RankLayer";
                rankIcon.width = 70;
                rankIcon.height = 74;
                break;
        }
    }

    /// <summary>
    /// Rebuilds the gain rows from the battle-end response. With no response the list stays empty,
    /// but flushData still runs, so old rows are removed.
    /// </summary>
    void redrawModelGrid()
    {
        typeList.Clear();
        var response = Proxy.battleRewardProxy.battleEndResponse;
        if (response != null)
        {
            switch (Model.battleVo.battleType)
            {
                case protocol.BATTLE_TYPE.MAX_RANK:
                    // When protectCardType is 2, the score row is replaced by the parameterless
                    // rank-protect row, and the rank row is still added after it.
                    bool isTenLuckies = response.protectCardType == 2;
                    if (isTenLuckies)
                    {
                        typeList.Add(new BattleRewardTypeItemVo());
                    }
                    else
                    {
                        typeList.Add(new BattleRewardTypeItemVo("积分", BattleRewardModelState.normal, response.addMaxRankScore));
                    }
                    typeList.Add(new BattleRewardTypeItemVo("排名", BattleRewardModelState.rank, response.addMaxRank));
                    break;
                case protocol.BATTLE_TYPE.COMPETITION:
                case protocol.BATTLE_TYPE.COMPETITION_V2:
                    // Competition modes show a single score row and no rank row.
                    typeList.Add(new BattleRewardTypeItemVo("积分", BattleRewardModelState.normal, response.addCompetitionScore));
                    break;
                default:
                    // Every other type shows two rows, the rank score gain followed by the signed
                    // rank change.
                    typeList.Add(new BattleRewardTypeItemVo("军功", BattleRewardModelState.normal, response.addRankScore));
                    typeList.Add(new BattleRewardTypeItemVo("排名", BattleRewardModelState.rank, response.addRank));
                    break;
            }
        }
        typeGrid.flushData();
    }
    #endregion
}
