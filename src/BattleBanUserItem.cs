/*
 * Shows one player in a ban/pick team row: name, skin icon, army skills, turn countdown and a help
 * button, all laid out from the BattleBanUserItemVo it receives. While enabled it listens for
 * ban/pick switch messages, Timing ticks and battle chat, and reacts only to events whose uid
 * matches this row's player. Switch intents and chat lines appear in a speech bubble that a
 * coroutine clears two seconds later. updateData must have set the row's data before those
 * handlers run, since each of them reads its uid.
 */
using UnityEngine;
using protocol;
using System.Collections;

public class BattleBanUserItem : BaseHeroItem
{
    public UISprite bg;
    public UISprite frame;
    public UISprite fenge;
    public UISprite empty;

    public BattleBanChatItem battleBanChatItem;
    public UILabel labTime;
    public UILabel labName;
    public GameObject time;
    public GameObject btnHelp;
    public GameObject selected;
    public GameObject gray;
    public DataGroup armyGrid;

    private BattleBanUserItemVo battleBanUserItemVo;

    protected override void initItem()
    {
        base.initItem();

        Utils.addUIItemComponent(this, new string[] { "battleBanChatItem" });
        Utils.setUiItemWithSameName(this, new string[] { "labTime" }, "time");
        Utils.setUiItemWithSameName(this, new string[] { "btnHelp", "armyGrid", "selected", "labName", "time", "bg", "frame", "empty", "fenge", "gray" });
        armyGrid.init(null, typeof(BaseSkillItem));

        // The help click sends a request carrying the battle id and this row's uid.
        UIEventListener.Get(btnHelp).onClick = onClickHelp;
    }

    void onClickHelp(GameObject go)
    {
        BattleHelpRqst battleHelpRqst = new BattleHelpRqst(Model.battleVo.battleId, battleBanUserItemVo.uid);
        battleHelpRqst.send();
    }

    void OnEnable()
    {
        MsgManager.Instance.addEventListener(protocol.MSG.BattleBanPickSwitch, onBattleBanPickSwitch);
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);
        // The bubble is cleared on both enable and disable, so a re-shown row never keeps an old
        // message.
        battleBanChatItem.updateData(null);
    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(protocol.MSG.BattleBanPickSwitch, onBattleBanPickSwitch);
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.removeEventListener(BaseEvent.ChatAsyn, onChatAsyn);
        battleBanChatItem.updateData(null);
    }

    private void onBattleBanPickSwitch(GameEventArgs e)
    {
        BattleBanPickSwitchResponse response = (e.data as Message).response.battleBanPickSwitchResponse;
        // Messages for other players are dropped, so every row can listen to the same broadcast.
        if (!response.uid.Equals(battleBanUserItemVo.uid))
        {
            return;
        }

        switch (response.switchType)
        {
            case BAN_PICK_SWITCH_TYPE.WANT_BAN:
                // The second argument is false for a ban intent and true for a pick intent; the
                // bubble side follows isLeft.
                startChat(new BattleBanChatItemVo(response.switchSkinId, false, battleBanUserItemVo.isLeft));
                gray.SetActive(true);
                break;
            case BAN_PICK_SWITCH_TYPE.BAN_:
                break;
            case BAN_PICK_SWITCH_TYPE.PICK_:
                break;
            case BAN_PICK_SWITCH_TYPE.WANT_PICK:
                startChat(new BattleBanChatItemVo(response.switchSkinId, true, battleBanUserItemVo.isLeft));
                gray.SetActive(true);
                break;
            default:
                break;
        }

        // The icon changes to the switched skin for every switch type, including the plain ban and
        // pick types that do nothing else.
        icon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.SKIN, response.switchSkinId);
    }

    private void onTiming(GameEventArgs e)
    {
        redrawTime();
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse response = e.data as ChatAsynResponse;
        if (response.chatType != CHAT_Type.BATTLEING_)
        {
            return;
        }
        // The code takes element 0 of the list as the newest message and shows it only if it came
        // from this row's player.
        var list = Proxy.chatProxy.getChatInfoList(CHAT_Type.BATTLEING_);
        if (list != null && list.Count > 0)
        {
            var newMsg = list[0];
            if (newMsg == null)
            {
                return;
            }
            else
            {
				if(!newMsg.uid.Equals(battleBanUserItemVo.uid))
                {
                    return;
                }
                else
                {
                    startChat(new BattleBanChatItemVo(newMsg.text, battleBanUserItemVo.isLeft));
                }
            }
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        battleBanUserItemVo = data as BattleBanUserItemVo;
        if (battleBanUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);

            // Positions come from the data, so one prefab lays out both left and right team rows.
            labName.transform.localPosition = battleBanUserItemVo.namePosition;
            icon.transform.localPosition = battleBanUserItemVo.iconPosition;
            frame.transform.localPosition = battleBanUserItemVo.iconPosition;
            empty.transform.localPosition = battleBanUserItemVo.iconPosition;
            gray.transform.localPosition = battleBanUserItemVo.iconPosition;
            selected.transform.localPosition = battleBanUserItemVo.selectedPosition;
            time.transform.localPosition = battleBanUserItemVo.timePosition;
            fenge.transform.localPosition = battleBanUserItemVo.fengePosition;
            armyGrid.transform.localPosition = battleBanUserItemVo.armyPosition;
            btnHelp.transform.localPosition = battleBanUserItemVo.helpPosition;
            battleBanChatItem.transform.localPosition = battleBanUserItemVo.chatPosition;

            btnHelp.SetActive(battleBanUserItemVo.showBtnHelp);
            gray.SetActive(battleBanUserItemVo.showHelp);
            labName.text = battleBanUserItemVo.labName;
            labName.color = battleBanUserItemVo.nameColor;
            armyGrid.flushData(battleBanUserItemVo.armyList);
            armyGrid.gameObject.SetActive(battleBanUserItemVo.showArmy);
            bg.spriteName = battleBanUserItemVo.bg;
            frame.spriteName = battleBanUserItemVo.frame;
            fenge.spriteName = battleBanUserItemVo.fenge;
            empty.spriteName = battleBanUserItemVo.empty;
            // The countdown shows only for a ban/pick player whose turn it is; the selected mark
            // shows for players outside ban/pick.
            time.SetActive(battleBanUserItemVo.isTurn && battleBanUserItemVo.isBanPick);
            selected.SetActive(!battleBanUserItemVo.isBanPick);
            redrawTime();
        }
    }

    private void redrawTime()
    {
        labTime.text = Proxy.battleBanProxy.currentCountdown.ToString();
    }

    /// <summary>
    /// Every call starts its own timer that clears the bubble two seconds later; no timer starts
    /// when the row has no data.
    /// </summary>
    private void startChat(BattleBanChatItemVo battleBanChatItemVo)
    {
        battleBanChatItem.updateData(battleBanChatItemVo);
        if (battleBanUserItemVo != null)
        {
            StartCoroutine(delayCloseChat());
        }
    }

    IEnumerator delayCloseChat()
    {
        yield return new WaitForSeconds(2f);
        battleBanChatItem.updateData(null);
    }
}
