/*
 * One match row in the bet list, filled through updateData with a CompetitionGambleItemVo. The two
 * select buttons put one player's uid in selectedName. While enabled, the row listens for
 * BaseEvent.GambleIn and acts only on a GamebleContent whose matchId is its own. It then sends
 * CompetitionBetRqst, keeps the chosen index in the vo and rebuilds its three buttons.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class CompetitionGambleItem : BaseItemRender
{
    public UILabel nameTitle2;
    public UILabel nameTitle;
    public GameObject selectWinBtn; 
    public GameObject selectLoseBtn; 
    public GameObject selectedWin;
    public GameObject selectedLose;
    public DataGroup btnGrid;
    /// <summary>
    /// Set on the first init call so that the grid binding and click handlers are attached once,
    /// since both Awake and updateData call init.
    /// </summary>
    private bool isInit;
    private CompetitionGambleItemVo vo;
    /// <summary>
    /// The grid is bound to this list instance in init and redrawBtn refills it in place, so it
    /// must not be reassigned.
    /// </summary>
    public List<GambleBtnItemVo> btnList = new List<GambleBtnItemVo>();
    public string selectedName;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "nameTitle", "nameTitle2", "selectWinBtn", "selectLoseBtn", "btnGrid" }, string.Empty);
        Utils.setUiItemWithSameName(this, new[] { "selectedWin" }, "selectWinBtn");
        Utils.setUiItemWithSameName(this, new[] { "selectedLose" }, "selectLoseBtn");
        btnGrid.init(btnList, typeof(GambleBtnItem));
        UIEventListener.Get(selectWinBtn).onClick = onClickWin;
        UIEventListener.Get(selectLoseBtn).onClick = onClickLose;
    }

    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.GambleIn, onGambleIn,0);
    }

    /// <summary>
    /// The checks run in order, so a closed match or a missing side choice stops before any request
    /// is sent. Button indices start at 1 and the request takes the index minus one: button 2 sends
    /// 1, and vo.gambleIndex becomes 2.
    /// </summary>
    private void onGambleIn(GameEventArgs e)
    {
        GamebleContent content = (GamebleContent)e.data;
        if (content.matchId != vo.matchId)
        {
            return;
        }
        if (vo.end)
        {
            Proxy.textTipProxy.addText("不在投注时间");
            return;
        }
        if (string.IsNullOrEmpty(selectedName))
        {
            Proxy.textTipProxy.addText("请选择投注人");
            return;
        }
        Proxy.textTipProxy.addText("投注成功");
        new CompetitionBetRqst(vo.matchId, selectedName, content.index - 1).send();
        vo.gambleIndex = content.index;
        redrawBtn();
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.GambleIn, onGambleIn);
    }

    void onClickLose(GameObject go)
    {
        // Once the match has a winner, the side choice is frozen and clicks are ignored.
        if (!string.IsNullOrEmpty(vo.winName)) 
        {
            return;
        }
        selectedLose.SetActive(true);
        selectedWin.SetActive(false);
        selectedName = vo.uid2;
    }


    void onClickWin(GameObject go)
    {
        if (!string.IsNullOrEmpty(vo.winName))
        {
            return;
        }
        selectedLose.SetActive(false);
        selectedWin.SetActive(true);
        selectedName = vo.uid1;
    }

    // Use this for initialization
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as CompetitionGambleItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Starting from the stored choice lets a new bet go through without reselecting a side. An
        // empty choice highlights neither side.
        selectedName = vo.gambleName;
        nameTitle.text = vo.name1 + " (胜)";
        nameTitle2.text = vo.name2 + " (胜)";

        if (string.IsNullOrEmpty(vo.gambleName))
        {
            selectedWin.SetActive(false);
            selectedLose.SetActive(false);
        }
        else if (vo.gambleName.Equals(vo.uid1))
        {
            selectedLose.SetActive(false);
            selectedWin.SetActive(true);
        }
        else
        {
            selectedLose.SetActive(true);
            selectedWin.SetActive(false);
        }
        redrawBtn();
    }

    private void redrawBtn()
    {
        btnList.Clear();
        // Builds buttons 1 to 3. Each carries the match's current bet index, so a stored 0 marks
        // none of them.
        for (int i = 0; i < 3; i++) 
        {
            btnList.Add(new GambleBtnItemVo(i + 1, vo.gambleIndex, vo.matchId, vo.end));
        }
        btnGrid.flushData();
    }
}
