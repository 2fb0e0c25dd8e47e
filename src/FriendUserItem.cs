/*
 * Shows the player's own entry in the friend panel together with a do-not-disturb switch. Clicking
 * btnShowDND opens a grid with two choices. Each choice writes Model.friendVo.DNDBool, updates the
 * status sprite, closes the grid, clears hover highlights and sends a DNDSetRqst. While enabled,
 * the item listens for name, head image, head box, month card, recharge and EXP events, and it
 * rebuilds itself from a fresh FriendUserItemVo each time one fires.
 */
using UnityEngine;

public class FriendUserItem : MyUserItem {
    public GameObject btnOnline;
    public GameObject btnDND;
    public GameObject btnGrid;
    public GameObject btnShowDND;
    public UISprite bgCircle;
    public UISprite btnOnlineBg;
    public UISprite btnDNDBg;
    public UISprite bgDNDShow;
    public UILabel labOnline;
    public UILabel labDND;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnGrid", "btnShowDND" }, "btnSetDND");
        // The paths nest: btnGrid holds btnOnline and btnDND, and each of those holds its own
        // hover background and label.
        Utils.setUiItemWithSameName(this, new string[] { "btnOnline", "btnDND" }, "btnSetDND/btnGrid");
        Utils.setUiItemWithSameName(this, new string[] { "btnDNDBg", "labDND" }, "btnSetDND/btnGrid/btnDND");
        Utils.setUiItemWithSameName(this, new string[] { "btnOnlineBg", "labOnline" }, "btnSetDND/btnGrid/btnOnline");
        Utils.setUiItemWithSameName(this, new string[] { "bgDNDShow", "bgCircle" }, "btnSetDND/btnShowDND");

        // Note the pairing: btnOnline runs onClose, which turns DND off, and btnDND runs onOpen,
        // which turns it on.
        UIEventListener.Get(btnOnline).onClick = onClose;
        UIEventListener.Get(btnDND).onClick = onOpen;
        UIEventListener.Get(btnOnline).onHover = onHoverOnline;
        UIEventListener.Get(btnDND).onHover = onHoverDND;
        UIEventListener.Get(btnShowDND).onClick = onClickShow;
        UIEventListener.Get(btnShowDND).onHover = onClickHover;
    }

    private void onHoverDND(GameObject go, bool state)
    {
        btnDNDBg.gameObject.SetActive(state);
        // Hovering shows the background and switches the label to the highlight color; leaving
        // restores the default color that resetDefault also uses.
        labDND.color = state ? Utils.hexToColor("FFFFFFFF") : Utils.hexToColor("0071D4FF");
    }

    private void onHoverOnline(GameObject go, bool state)
    {
        btnOnlineBg.gameObject.SetActive(state);
        labOnline.color = state ? Utils.hexToColor("FFFFFFFF") : Utils.hexToColor("0071D4FF");
    }

    private void onClickHover(GameObject go, bool state)
    {
        if (state)
        {
            bgCircle.gameObject.SetActive(true);
        }
        else
        {
            bgCircle.gameObject.SetActive(false);
        }
    }

    private void onClickShow(GameObject go)
    {
        btnGrid.SetActive(true);
    }

    private void onOpen(GameObject go)
    {
        Model.friendVo.DNDBool = true;
		// The sprite follows the flag that was just set, so here it is always friendDND.
		bgDNDShow.spriteName = Model.friendVo.DNDBool ?"friendDND":"friendOnline";
        btnGrid.SetActive(false);
        resetDefault();
        // The local flag and the sprite change before the request is sent, without waiting for any
        // reply.
        new DNDSetRqst(true).send();
    }

    private void onClose(GameObject go)
    {
        Model.friendVo.DNDBool = false;
		bgDNDShow.spriteName = Model.friendVo.DNDBool ?"friendDND":"friendOnline";
        btnGrid.SetActive(false);
        resetDefault();
        new DNDSetRqst(false).send();
    }

    void OnEnable()
    {
        // Every listener added here is removed in OnDisable with the same key and handler. Keep
        // both lists in step, or a disabled item keeps reacting to events.
        MsgManager.Instance.addEventListener(protocol.MSG.NameSet, onUpdate);
        MsgManager.Instance.addEventListener(protocol.MSG.HeadImageChange, onUpdate);

        Model.eventManager.addEventListener(BaseEvent.MonthCardTakeReward, onUpdate);
        Model.eventManager.addEventListener(protocol.ITEM_TYPE.EXP.ToString(), onUpdate);
        Model.eventManager.addEventListener(BaseEvent.MonthCard, onUpdate);
        Model.eventManager.addEventListener(BaseEvent.Recharge, onUpdate);
        Model.eventManager.addEventListener(BaseEvent.HeadBoxChange, onUpdate);

    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(protocol.MSG.NameSet, onUpdate);
        MsgManager.Instance.removeEventListener(protocol.MSG.HeadImageChange, onUpdate);

        Model.eventManager.removeEventListener(BaseEvent.MonthCardTakeReward, onUpdate);
        Model.eventManager.removeEventListener(protocol.ITEM_TYPE.EXP.ToString(), onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.MonthCard, onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.Recharge, onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.HeadBoxChange, onUpdate);
    }

    private void onUpdate(GameEventArgs e)
    {
        // A new FriendUserItemVo recomputes the name offset from the current VIP state.
        updateData(new FriendUserItemVo());
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // init() runs after base.updateData on every update. Data that is not a FriendUserItemVo,
        // including null, hides the item.
        init();
        FriendUserItemVo vo = data as FriendUserItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
		bgDNDShow.spriteName = Model.friendVo.DNDBool ?"friendDND":"friendOnline";
        
        labName.transform.localPosition = vo.namePosition;
        // Each refresh closes the choice grid and clears the hover highlights.
        btnGrid.SetActive(false);
        resetDefault();
    }

    public void resetDefault()
    {
        btnOnlineBg.gameObject.SetActive(false);
        btnDNDBg.gameObject.SetActive(false);
        labOnline.color = Utils.hexToColor("0071D4FF");
        labDND.color = Utils.hexToColor("0071D4FF");
    }
}
