/*
 * Draws one partner row of the private chat list from a ChatUserItemVo, hiding the row when the
 * data is not one; a click makes that partner Proxy.chatProxy.selectedUid and shows the chat
 * again.
 */
using UnityEngine;

/// <summary>
/// A partner in the private chat's list; clicking it opens the talk with that player.
/// </summary>
public class ChatUserItem : BaseUserItem
{
    public GameObject selected;
    public GameObject red;

    private ChatUserItemVo chatUserItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "selected", "red" });
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // A click on a row without data, or on the partner already open, does nothing, so the open
        // chat is not shown again.
        if (chatUserItemVo == null || chatUserItemVo.uid == Proxy.chatProxy.selectedUid)
        {
            return;
        }
        Proxy.chatProxy.selectedUid = chatUserItemVo.uid;
        Proxy.chatProxy.show();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        chatUserItemVo = data as ChatUserItemVo;
        if (chatUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        selected.SetActive(chatUserItemVo.selected);
        red.SetActive(chatUserItemVo.red);
    }
}
