/*
 * Panel for buying hero or skin draws. It reads the costs, counts and reward lists from the buy
 * lucky tip proxy and holds none of them itself. Showing the panel sends an info request and draws
 * the proxy's current values at once, so earlier values stay on screen until the proxy's info
 * handler calls redraw. While the panel is enabled, the timing event refreshes the countdown
 * label. The two reward lists are bound to their DataGroups once in init and are then refilled in
 * place.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class BuyLuckyTipView : UIBaseView
{
    #region UI
    public GameObject btnClose;
    public GameObject heroBtn;
    public GameObject skinBtn;
    public DataGroup heroGroup;
    public DataGroup skinGroup;
    public UILabel timeLabel;
    public UILabel heroLabel;
    public UILabel skinLabel;
    public UILabel heroDesLabel;
    public UILabel skinDesLabel;

    #endregion
    TimeSpan buyLuckyTime;
    public List<TurnTableTwoItemVo> heroRewarfList = new List<TurnTableTwoItemVo>();
    public List<TurnTableTwoItemVo> skinRewarfList = new List<TurnTableTwoItemVo>();
    /// <summary>
    /// Makes init run only once even if it is called again.
    /// </summary>
    bool isInit = false;

    /// <summary>
    /// The listener is added on enable and removed on disable, so the countdown only updates while
    /// the panel is active.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void onTiming(GameEventArgs e)
    {
        redrawCountdown();
    }

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "heroBtn", "skinBtn", "timeLabel", "heroGroup", "skinGroup", "heroDesLabel", "skinDesLabel" });
        Utils.setUiItemWithSameName(this, new string[] { "heroLabel" }, "heroBtn");
        Utils.setUiItemWithSameName(this, new string[] { "skinLabel" }, "skinBtn");

        // The groups keep these exact list objects. redrawRewardGrid therefore clears and refills
        // them rather than replacing them, then calls flushData.
        heroGroup.init(heroRewarfList, typeof(TurnTableTwoItem));
        skinGroup.init(skinRewarfList, typeof(TurnTableTwoItem));

        UIEventListener.Get(btnClose).onClick = onClick;
        UIEventListener.Get(heroBtn).onClick = onClickHero;
        UIEventListener.Get(skinBtn).onClick = onClickSkin;

    }

    void onClickSkin(GameObject go)
    {
        // This checks the proxy's count before sending. The count itself drops only when the award
        // response reaches the proxy, so a second click before that response still sees the old
        // count.
        if (Proxy.buyLuckyTipProxy.skinTime <= 0)
        {
            Proxy.textTipProxy.addText("抽奖次数不足");
            return;
        }
        // costType is set before the request goes out because the proxy's award handler uses it to
        // decide which count to lower.
        Proxy.buyLuckyTipProxy.costType = protocol.COST_SURPRISES_TYPE.SKIN_TYPE;
        new CostSurprisesAwardRqst(protocol.COST_SURPRISES_TYPE.SKIN_TYPE).send();
    }
     void onClickHero(GameObject go)
    {
        if (Proxy.buyLuckyTipProxy.heroTime <= 0)
        {
            Proxy.textTipProxy.addText("抽奖次数不足");
            return;
        }
        Proxy.buyLuckyTipProxy.costType = protocol.COST_SURPRISES_TYPE.HERO_TYPE;
        new CostSurprisesAwardRqst(protocol.COST_SURPRISES_TYPE.HERO_TYPE).send();
    }

    void Awake()
    {
        init();
    }

    void onClick(GameObject go)
    {
        hide();
    }

    public override void show()
    {
        base.show();
        // The request is sent before redraw, but redraw uses the values already in the proxy
        // rather than waiting for the reply.
        new BaseRqst(protocol.MSG.CostSurprisesInfo).send();
        redraw();
        redrawCountdown();
    }

    public void redraw()
    {
        redrawBtnLabel();
        redrawTitle();
        redrawRewardGrid();

    }

    void redrawTitle()
    {
        heroDesLabel.text = string.Format("每次买英雄消耗[00ff54]{0}钻石[-]获得[00ff24]1次[-]英雄抽取机会", Proxy.buyLuckyTipProxy.heroCost);
        skinDesLabel.text = string.Format("每次买皮肤消耗[00ff54]{0}钻石[-]获得[00ff24]1次[-]皮肤抽取机会", Proxy.buyLuckyTipProxy.skinCost);

    }

    private void redrawCountdown()
    {
        this.buyLuckyTime = Model.featureVo.getFeatureCloseCountdown(protocol.FEATURE_TIME_KEY.COST_SURPRISES);
        // Uses the Hours, Minutes and Seconds parts without zero padding, so 1 hour 5 minutes 9
        // seconds shows as 1:5:9. Hours does not include whole days.
        this.timeLabel.text = string.Format("刷新时间{0}:{1}:{2}", this.buyLuckyTime.Hours, this.buyLuckyTime.Minutes, this.buyLuckyTime.Seconds);
    }

    void redrawRewardGrid()
    {
        // Each redraw rebuilds both lists from the proxy, so items do not pile up between calls.
        heroRewarfList.Clear();
        skinRewarfList.Clear();
        for (int i = 0; i < Proxy.buyLuckyTipProxy.heroList.Count; i++)
        {
            // Each vo is built from the item and that item's own ItemNum.
            heroRewarfList.Add(new TurnTableTwoItemVo(Proxy.buyLuckyTipProxy.heroList[i], Proxy.buyLuckyTipProxy.heroList[i].ItemNum));
        }
        for (int i = 0; i < Proxy.buyLuckyTipProxy.skinList.Count; i++)
        {
            skinRewarfList.Add(new TurnTableTwoItemVo(Proxy.buyLuckyTipProxy.skinList[i], Proxy.buyLuckyTipProxy.skinList[i].ItemNum));
        }
        heroGroup.flushData();
        skinGroup.flushData();
    }

    void redrawBtnLabel()
    {
        this.heroLabel.text = Proxy.buyLuckyTipProxy.heroTime.ToString();
        this.skinLabel.text = Proxy.buyLuckyTipProxy.skinTime.ToString();
    }
}
