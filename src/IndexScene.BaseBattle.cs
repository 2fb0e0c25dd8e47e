/*
 * Builds and shows the lock state of one battle-mode tile. The view-model constructor runs three
 * checks in a fixed order: whether the mode is open by schedule now, whether the player's level
 * meets the configured level, and whether the arena rank score meets the configured rank. The
 * first check that fails decides which lock labels and flags are set. The item render copies those
 * flags onto its widgets. On click it reruns the checks live and shows a text tip instead of
 * entering the battle when one fails.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class IndexSceneBaseBattlelItemVo
{
    public List<IndexSceneBattleTimeItemVo> timeLockedList = new List<IndexSceneBattleTimeItemVo>();

    public string labLockedDown;
    public string labLocked;

    public bool showTip;
    public bool locked;
    public bool showLocked;
    public bool showLockedDown;
    public bool showTimeLocked;

    public BATTLE_TYPE battleType;

    public IndexSceneBaseBattlelItemVo(BATTLE_TYPE battleType)
    {
        this.battleType = battleType;
        timeLockedList.Clear();
        // NONE gets no tip button and no lock, and returns before any config lookup, so NONE needs
        // no entry in OpenBaseMap.
        if (this.battleType == BATTLE_TYPE.NONE)
        {
            showTip = false;
            locked = false;
            return;
        }
        showTip = true;
        // Every non-NONE type passed in must have an OpenBaseMap entry. A rank entry is optional:
        // a RankId missing from RankBaseMap leaves rankBaseVo null, which means there is no rank
        // requirement.
        var openBaseVo = BaseData.OpenBaseMap[(int)battleType];
        var rankBaseVo = BaseData.RankBaseMap.ContainsKey(openBaseVo.RankId) ? BaseData.RankBaseMap[openBaseVo.RankId] : null;
        // Only the first failing check is shown. For example, a mode that is closed by schedule
        // and also above the player's level shows only the schedule grid, not the level label.
        if (!Proxy.indexSceneProxy.isBattleOpen(battleType))
        {
            locked = true;
            showLocked = false;
            showLockedDown = false;
            showTimeLocked = true;

            // OpenTime holds schedule entries separated by ';', and each one becomes one row of
            // the time grid. Two entries give two rows.
            var timeArr = openBaseVo.OpenTime.Split(';');
            for (int i = 0; i < timeArr.Length; i++)
                timeLockedList.Add(new IndexSceneBattleTimeItemVo(timeArr[i]));
        }
        else if (Model.userVo.commonUser.level < openBaseVo.Lv)
        {
            locked = true;
            showLocked = true;
            showLockedDown = false;
            showTimeLocked = false;
            labLocked = string.Format("{0}级开启", openBaseVo.Lv);
        }
        else if (rankBaseVo != null && Model.userVo.commonArenaUser.RankScore < rankBaseVo.Num)
        {
            locked = true;
            showLocked = true;
            showLockedDown = true;
            showTimeLocked = false;
            labLocked = string.Format("{0}开启", rankBaseVo.Name);
            labLockedDown = string.Format("军功：{0}", rankBaseVo.Num);
        }
        else
        {
            locked = false;
        }
    }

    /// <summary>
    /// Leaves every flag false and battleType at its default. The room tile in the derived
    /// view-model is built this way.
    /// </summary>
    public IndexSceneBaseBattlelItemVo()
    {
    }
}

public class IndexSceneBaseBattlelItem : BaseItemRender
{
    public UILabel labLockedDown;
    public UILabel labLocked;
    public GameObject btnTip;
    public GameObject locked;

    private bool isInit;

    public IndexSceneBaseBattlelItemVo vo;

    /// <summary>
    /// Both Awake and updateData call this, and the flag makes the widget wiring run only once,
    /// whichever of them comes first.
    /// </summary>
    protected void init()
    {
        if (isInit)
            return;
        isInit = true;
        initItem();
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "labLocked", "labLockedDown", }, "locked");
        Utils.setUiItemWithSameName(this, new string[] { "locked", "btnTip" }, string.Empty);
        UIEventListener.Get(btnTip).onClick = onClickTip;
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

	/// <summary>
	/// MAX_RANK asks the server for season info instead of opening battle preparation. Every other
	/// open type is stored as the current battle with a normal team, and then the prep panel opens.
	/// </summary>
	protected virtual void onClickItem(GameObject go)
	{
	    if (!isBattleOpen())
	        return;
        if (vo.battleType == BATTLE_TYPE.MAX_RANK)
            new BaseRqst(MSG.SeasonInfo).send();
	    else
	    {
	        Model.battleVo.setTheBattleType(vo.battleType, TEAM_TYPE.NORMAL__);
	        Proxy.battlePrepareProxy.show();
	    }
	}

	private void onClickTip(GameObject go)
	{
        Proxy.introduceTipProxy.show((int)vo.battleType);
	}

	private void Awake()
	{
		init();
	}

    /// <summary>
    /// A null vo, or data of another type, hides the item. Visibility comes only from the flags the
    /// vo computed when it was built, so no config lookups happen here.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as IndexSceneBaseBattlelItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labLocked.text = vo.labLocked;
        labLocked.gameObject.SetActive(vo.showLocked);

        labLockedDown.text = vo.labLockedDown;
        labLockedDown.gameObject.SetActive(vo.showLockedDown);

        locked.SetActive(vo.locked);

        btnTip.SetActive(vo.showTip);
    }

	/// <summary>
	/// Rechecks at click time instead of reading vo.locked, so the result follows the current
	/// schedule, level and rank score. Each failure queues its own text tip.
	/// </summary>
	protected bool isBattleOpen()
	{
        if (!Proxy.indexSceneProxy.isBattleOpen(vo.battleType))
	    {
            Proxy.textTipProxy.addText("暂未到开启时间");
	        return false;
	    }

        if (!isBattleLevelOpen())
        {
            return false;
        }

	    return true;
	}

    /// <summary>
    /// Uses the same level-then-rank order as the view-model constructor, with the same wording as
    /// labLocked for the tip.
    /// </summary>
    protected bool isBattleLevelOpen()
    {
        var openBaseVo = BaseData.OpenBaseMap[(int)vo.battleType];
        if (Model.userVo.commonUser.level < openBaseVo.Lv)
        {
            Proxy.textTipProxy.addText(string.Format("{0}级开启", openBaseVo.Lv));
            return false;
        }

        var rankBaseVo = BaseData.RankBaseMap.ContainsKey(openBaseVo.RankId) ? BaseData.RankBaseMap[openBaseVo.RankId] : null;
        if (rankBaseVo != null && Model.userVo.commonArenaUser.RankScore < rankBaseVo.Num)
        {
            Proxy.textTipProxy.addText(string.Format("{0}开启", rankBaseVo.Name));
            return false;
        }

        return true;
    }
}
