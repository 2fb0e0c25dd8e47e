/*
 * Clickable preset phrase. Clicking the label sends the phrase as a TEAM chat message through
 * ChatSendRqst.
 */
using UnityEngine;

public class BattlePrepareChatShortItem : BaseItemRender
{
    public UILabel labContent;

    private bool isInit;
    private BattlePrepareChatShortItemVo battlePrepareChatShortItemVo;

    public BattlePrepareChatShortItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "labContent",
        }, string.Empty);

        // The click listener sits on the label's object, not on the item root.
        UIEventListener.Get(labContent.gameObject).onClick = new UIEventListener.VoidDelegate(onClickItem);
    }

    private void onClickItem(GameObject go)
    {
        new ChatSendRqst(protocol.CHAT_Type.TEAM, battlePrepareChatShortItemVo.labContent, string.Empty, protocol.HORN_Type.NORMAL, false, null).send();

        // After sending, it calls the proxy's changeChat and clears UICamera.selectedObject so
        // that nothing stays selected.
        Proxy.battlePrepareProxy.changeChat();
        UICamera.selectedObject = null;
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        battlePrepareChatShortItemVo = data as BattlePrepareChatShortItemVo;

        // Data that is not a phrase vo hides the item, and the vo is kept for the click handler.
        if (battlePrepareChatShortItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labContent.text = battlePrepareChatShortItemVo.labContent;
    }
}
