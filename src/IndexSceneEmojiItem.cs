/*
 * Renders one animated emoji cell in the picker. When its set is unlocked, a click sends the emoji
 * as a chat message in the text form that chat rows parse back into an emoji.
 */
using UnityEngine;

public class IndexSceneperEmojiItemVo
{
    public int id;
    public int index;

    public IndexSceneperEmojiItemVo(int Id,int Index)
    {
        id = Id;
        index = Index;
        
    }
}

public class IndexSceneperEmojiItem : BaseItemRender
{
    public UISprite EmojiItemSpr;//表情缩略图Spr
    public UISpriteAnimation EmojiItemAni;//表情Ani
    private IndexSceneperEmojiItemVo indexSceneperEmojiItemVo;
    private bool isInit=false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        EmojiItemSpr = gameObject.GetComponent<UISprite>();
        EmojiItemAni = gameObject.GetComponent<UISpriteAnimation>();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        indexSceneperEmojiItemVo = data as IndexSceneperEmojiItemVo;
        if (indexSceneperEmojiItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The index is zero-based but sprite names are one-based: id 2 with index 0 gives
        // smile2_1_001 and the animation prefix smile2_1_.
        EmojiItemSpr.spriteName = string.Format("smile{0}_{1}_001",indexSceneperEmojiItemVo.id,indexSceneperEmojiItemVo.index+1);
        EmojiItemAni.namePrefix = string.Format("smile{0}_{1}_", indexSceneperEmojiItemVo.id, indexSceneperEmojiItemVo.index+1);
        // Set 1 is sized 53 and set 2 is sized 80; other sets keep their current size.
        if (indexSceneperEmojiItemVo.id == 1)
        {
            EmojiItemSpr.width = 53;
            EmojiItemSpr.height = 53;
        }
        else if (indexSceneperEmojiItemVo.id == 2)
        {
            EmojiItemSpr.width = 80;
            EmojiItemSpr.height = 80;
        }

        // The click handler is replaced on every update and reads the field, so it sends the emoji
        // currently shown.
        UIEventListener.Get(gameObject).onClick = delegate(GameObject go)
        {
            // A locked set opens the purchase panel for that set instead of sending.
            if (!Proxy.chatProxy.isEmojiHadOpen(indexSceneperEmojiItemVo.id))
            {
                Proxy.indexSceneProxy.view.indexSceneEmojiChatPanel.indexSceneBuyEmojiPanel.show(indexSceneperEmojiItemVo.id);
            }
            else
            {
                // The message has the form emoji|set|frame and is sent on the selected lobby tab,
                // after which the picker closes.
                string text = string.Format("emoji|{0}|{1}",indexSceneperEmojiItemVo.id,indexSceneperEmojiItemVo.index+1);
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                new ChatSendRqst(Proxy.indexSceneProxy.selectedChatTab, text, string.Empty, protocol.HORN_Type.NORMAL, false).send();
                Proxy.indexSceneProxy.view.indexSceneEmojiChatPanel.hide();
            }
        };
    } 
}
