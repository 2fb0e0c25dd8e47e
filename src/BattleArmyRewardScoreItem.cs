/*
 * Renders one score entry by setting its sprite name from a BattleArmyRewardScoreItemVo, and hides
 * itself when given other data.
 */
using System;
using UnityEngine;

public class BattleArmyRewardScoreItem : BaseItemRender
{
    /* 自动生成代码，请勿修改 start */
    public UISprite bg;
    /* 自动生成代码，请勿修改 end */

    private Boolean isInit = false;

    /// <summary>
    /// Runs once, from Awake or the first updateData, so bg is bound before it is used.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        /* 自动生成代码，请勿修改 start */
        this.setUiItemWithSameName(new String[] { "bg" }, "");
        /* 自动生成代码，请勿修改 end */

    }

    private void Awake()
    {
        init();
    }

    override public void updateData(System.Object data)
    {
        base.updateData(data);
        init();

        BattleArmyRewardScoreItemVo battleArmyRewardScoreItemVo = data as BattleArmyRewardScoreItemVo;
        if (battleArmyRewardScoreItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        bg.spriteName = battleArmyRewardScoreItemVo.bg;
    }
}
