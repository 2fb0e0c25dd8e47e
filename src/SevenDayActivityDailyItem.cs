/*
 * Renders one task row of the seven-day novice event. The row shows a reward description with an
 * optional countdown, a colored progress line, up to four reward icons, and either a claim button
 * or a go-to button. updateData looks up the row's config in BaseData.EventNoviceBaseMap and its
 * live counters through Proxy.sevenDayActivityProxy, builds the label texts, and decides which
 * button and which button label are visible. While the row is enabled, onTiming counts down the
 * value that updateData computes. The click handlers re-read the config by the current vo id, so
 * they act on whatever data was bound last.
 */
using UnityEngine;
using System.Collections;

public class SevenDayActivityDailyItem : BaseItemRender
{
    private UILabel Txt_rewardName;
    /// <summary>
    /// Four RewardItem slots added in init in the order rewardItem1 to rewardItem4; updateData
    /// fills them by index from the gift list.
    /// </summary>
    private System.Collections.Generic.List<RewardItem> rewardItemArr = new System.Collections.Generic.List<RewardItem>();
    private UILabel Txt_progressName;
    private UIButton Btn_get;
    private UIButton Btn_go;
    /// <summary>
    /// Guards init so the child lookups and AddComponent calls run once; a second run would add
    /// more RewardItem components and reassign the click handlers.
    /// </summary>
    private bool isInit;

    /// <summary>
    /// Called from updateData before every bind; it caches child widgets and wires both buttons.
    /// </summary>
    protected void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        this.Txt_rewardName = Utils.FindChildByType<UILabel>(this.transform, "Txt_rewardName");
        this.rewardItemArr.Add(Utils.FindChild(base.transform, "rewardItem1").gameObject.AddComponent<RewardItem>());
        this.rewardItemArr.Add(Utils.FindChild(base.transform, "rewardItem2").gameObject.AddComponent<RewardItem>());
        this.rewardItemArr.Add(Utils.FindChild(base.transform, "rewardItem3").gameObject.AddComponent<RewardItem>());
        this.rewardItemArr.Add(Utils.FindChild(base.transform, "rewardItem4").gameObject.AddComponent<RewardItem>());
        this.Txt_progressName = Utils.FindChildByType<UILabel>(this.transform, "Txt_progressName");
        this.Btn_get = Utils.FindChildByType<UIButton>(this.transform, "Btn_get");
        this.Btn_go = Utils.FindChildByType<UIButton>(this.transform, "Btn_go");
        UIEventListener.Get(this.Btn_get.gameObject).onClick = delegate(GameObject go) {
            EventNoviceBaseVo vo = BaseData.EventNoviceBaseMap[this.vo.Id];
            if (vo == null)
            {
                return;
            }
            // updateData shows the waiting label only when the task is complete but its Day is
            // later than the active day. Its visibility therefore decides between a tip naming the
            // unlock day and sending the claim request.
            GameObject gameObject = Utils.FindChild(this.Btn_get.transform, "Txt_waitForGet").gameObject;
            if (gameObject.activeInHierarchy)
            {
                Proxy.textTipProxy.addText(string.Format("第{0}天可领取!", vo.Day));
            }
            else
            {
                // The reply is handled by the proxy's onEventNoviceAward, which raises takeNum and
                // redraws the panel.
                new EventNoviceAwardRqst(vo.Id, 0).send();
            }
        };
        UIEventListener.Get(this.Btn_go.gameObject).onClick = delegate(GameObject go) {
            EventNoviceBaseVo vo = BaseData.EventNoviceBaseMap[this.vo.Id];
            if (vo == null)
            {
                return;
            }
            // GoUi picks a destination, and the event panel is hidden after the switch. Cases 2/5
            // and 6 return early with a tip when that mode is not open, which leaves the panel
            // open. Values 4, 8 and unlisted values only hide the panel.
            switch (vo.GoUi)
            {
                case 1:
                    View.indexSceneView.indexSceneBattlePanel.show();
                    break;

                case 2:
                case 5:
                    if (Proxy.indexSceneProxy.isBattleLevelOpen(protocol.BATTLE_TYPE.MATCH))
                    {
                        Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MATCH, protocol.TEAM_TYPE.NORMAL__, false);
                        Proxy.battlePrepareProxy.show();
                        break;
                    }
                    Proxy.textTipProxy.addText("匹配未开启，无法前往！");
                    return;

                case 3:
                    Proxy.medalProxy.show(MedalTabEnum.draw);
                    break;

                case 4:
                    break;

                case 6:
                    if (Proxy.indexSceneProxy.isBattleLevelOpen(protocol.BATTLE_TYPE.RANK_BATTLE))
                    {
                        new BaseRqst(protocol.MSG.SeasonInfo).send();
                        break;
                    }
                    Proxy.textTipProxy.addText("排位未开启，无法前往！");
                    return;

                case 7:
                    Proxy.rechargeTipProxy.goToRecharge();
                    break;

                case 8:
                    break;

                case 9:
                    Proxy.achievement2Proxy.show();
                    new AchievementLevelListRqst(Model.userVo.uid).send();
                    break;

                case 10:
                    // The army display type is set before the army info request is sent.
                    Proxy.armyNewProxy.armyShowType = ArmyShowType.Normal;
                    new BaseRqst(protocol.MSG.ArmyInfo).send();
                    break;

                case 11:
                    Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.ONE_VS_ALL, protocol.TEAM_TYPE.NORMAL__, false);
                    Proxy.battlePrepareProxy.show();
                    break;
            }
            Proxy.sevenDayActivityProxy.hide();
        };
    }

    /// <summary>
    /// Counts lastTime down by one on each Timing event and redraws the label. Nothing changes once
    /// it reaches zero, and a claimed row is forced to zero so its text stops at the zero value.
    /// </summary>
    private void onTiming(GameEventArgs e)
    {
        if (this.lastTime > 0)
        {
            this.lastTime -= 1;
            if (this.hadBuy)
            {
                this.lastTime = 0;
            }
            this.Txt_rewardName.text = string.Format("{0}[F7D70B]{1}[-]", this.desc, Proxy.timeProxy.getTimeRemain(this.lastTime));
        }
    }

    /// <summary>
    /// The timer listener exists only while the row is enabled, so rows that are not shown do not
    /// count down.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming), 0);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming));
    }

    /// <summary>
    /// Binds a SevenDayActivityDailyItemVo and hides the row for null or other data, or for an id
    /// with no config or no task counter. Per-bind state is reset first so values from the
    /// previously bound task never carry over.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as SevenDayActivityDailyItemVo;
        if (this.vo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        this.lastTime = 0;
        this.desc = string.Empty;
        this.hadBuy = false;
        EventNoviceBaseVo vo2 = BaseData.EventNoviceBaseMap[this.vo.Id];
        protocol.CommonEventTask commonEventTask = Proxy.sevenDayActivityProxy.getCommonEventTaskById(this.vo.Id);
        if (vo2 == null || commonEventTask == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        // GiftDesc is split on '|'. Segment 1 is either a countdown caption containing "time" or a
        // cyan highlight, and every other segment is white. Example: "Win|{time} left" gives desc
        // "[FFFFFF]Win[-] left", which is followed on screen by the yellow remaining time.
        string[] strArray = vo2.GiftDesc.Split(new char[] { '|' });
        string str = string.Empty;
        for (int index = 0; index < strArray.Length; index++)
        {
            if (index == 1)
            {
                if (strArray[index].Contains("time"))
                {
                    System.DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();
                    // The countdown starts only when the selected day is today or earlier; for
                    // future days lastTime stays 0.
                    if (Proxy.sevenDayActivityProxy.selectDay <= Proxy.sevenDayActivityProxy.EventNoviceActiveDay)
                    {
                        // Seconds left until the end of EndDay: the whole days after today
                        // (0x15180 = 86400 s each) plus what remains of today. Example: EndDay 3,
                        // active day 1 and a clock of 18:00:00 give 2*86400 + (86400 - 64800) =
                        // 194400.
                        this.lastTime = ((vo2.EndDay - Proxy.sevenDayActivityProxy.EventNoviceActiveDay) * 0x15180) + (0x15180 - ((((nowDateTime.Hour * 0xe10) + (nowDateTime.Minute * 60)) + nowDateTime.Second)));
                    }
                    this.desc = this.desc + strArray[index].Replace("{time}", string.Empty);
                }
                else
                {
                    str = str + "[41EFFF]" + strArray[index] + "[-]";
                    this.desc = str;
                }
            }
            else
            {
                str = str + "[FFFFFF]" + strArray[index] + "[-]";
                this.desc = str;
            }
        }
        // Once the task has been claimed as many times as Limit allows, the row counts as bought
        // and shows no countdown.
        if (commonEventTask.takeNum >= vo2.Limit)
        {
            this.hadBuy = true;
            this.lastTime = 0;
        }
        this.Txt_rewardName.text = string.Format("{0}[F7D70B]{1}[-]", this.desc, Proxy.timeProxy.getTimeRemain(this.lastTime));
        // Segment 1 of ConditionDesc is a format string whose {0} receives "conNum/ConNum"; it is
        // red while unmet and green once met. Example: "Win|{0} games" at 2 of 5 gives
        // "[FFFFFF]Win[-][FF3B3B]2/5 games[-]".
        string[] textArray3 = vo2.ConditionDesc.Split(new char[] { '|' });
        str = string.Empty;
        for (int i = 0; i < textArray3.Length; i++)
        {
            if (i == 1)
            {
                string color = string.Empty;
                if (vo2.ConNum > commonEventTask.conNum)
                {
                    color = "[FF3B3B]";
                }
                else
                {
                    color = "[49FF2B]";
                }
                str = str + color + string.Format(textArray3[i], string.Concat(new object[] { commonEventTask.conNum, "/", vo2.ConNum })) + "[-]";
            }
            else
            {
                str = str + "[FFFFFF]" + textArray3[i] + "[-]";
            }
        }
        this.Txt_progressName.text = str;
        // All slots are hidden first, so a gift with fewer items than the previously bound one
        // leaves no old icons visible.
        for (int k = 0; k < this.rewardItemArr.Count; k++)
        {
            this.rewardItemArr[k].gameObject.SetActive(false);
        }
        // GiftId is a string, parsed as a float and truncated to the int key of GiftBaseMap.
        float num = float.Parse(vo2.GiftId);
        System.Collections.Generic.IList<GiftBaseVo> list = BaseData.GiftBaseMap[(int) num];
        for (int index = 0; index < list.Count; index++)
        {
            if (this.rewardItemArr[index] != null)
            {
                this.rewardItemArr[index].gameObject.SetActive(true);
                this.rewardItemArr[index].updateData(new RewardItemVo(list[index].ItemType, list[index].ItemId, list[index].ItemNum));
            }
        }
        // Both buttons start hidden, and at most one is shown below.
        this.Btn_get.gameObject.SetActive(false);
        this.Btn_go.gameObject.SetActive(false);
        // Condition met: the claim button shows one of three labels. If claims have reached Limit
        // it shows the claimed label and stays disabled. Otherwise it is enabled and shows the
        // waiting label for a future Day, or the claim label for today or earlier.
        if (commonEventTask.conNum >= vo2.ConNum)
        {
            this.Btn_get.gameObject.SetActive(true);
            this.Btn_get.isEnabled = false;
            GameObject gameObject = Utils.FindChild(this.Btn_get.transform, "Txt_get").gameObject;
            gameObject.SetActive(false);
            GameObject gameObject2 = Utils.FindChild(this.Btn_get.transform, "Txt_hadGet").gameObject;
            gameObject2.SetActive(false);
            GameObject gameObject3 = Utils.FindChild(this.Btn_get.transform, "Txt_waitForGet").gameObject;
            gameObject3.SetActive(false);
            if (commonEventTask.takeNum >= vo2.Limit)
            {
                gameObject2.SetActive(true);
            }
            else
            {
                this.Btn_get.isEnabled = true;
                if (vo2.Day > Proxy.sevenDayActivityProxy.EventNoviceActiveDay)
                {
                    gameObject3.SetActive(true);
                }
                else
                {
                    gameObject.SetActive(true);
                }
            }
        }
        else if ((vo2.GoUi == 0) || (Proxy.sevenDayActivityProxy.EventNoviceActiveDay > vo2.EndDay))
        {
            this.Btn_go.gameObject.SetActive(false);
        }
        else
        {
            this.Btn_go.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Set on every updateData; both click handlers read its Id.
    /// </summary>
    private SevenDayActivityDailyItemVo vo { get; set; }

    /// <summary>
    /// Countdown in seconds, formatted by timeProxy.getTimeRemain; 0 means no countdown is running.
    /// </summary>
    private long lastTime { get; set; }

    /// <summary>
    /// Colored description without the time value; the remaining time is appended after it whenever
    /// the label is drawn.
    /// </summary>
    private string desc { get; set; }

    /// <summary>
    /// True once takeNum has reached Limit; it keeps lastTime at 0.
    /// </summary>
    private bool hadBuy { get; set; }
}
